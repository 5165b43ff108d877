using System.Drawing;
using System.Resources;

namespace NorveNex.Base
{
    /// <summary>
    /// The button images and the program icon. Each is loaded once: the windows tell a button's
    /// state by comparing its image with these instances.
    /// </summary>
    public static class XmppImages
    {
        internal static readonly ResourceManager Resources = new ResourceManager("NorveNex.Base.Properties.Resources", typeof(XmppImages).Assembly);

        public static readonly Icon UltimateIco = (Icon)Resources.GetObject("UltimateIco");
        public static readonly Image mic1_normal = Load("mic1_normal");
        public static readonly Image mic1_hover = Load("mic1_hover");
        public static readonly Image mic1_disable = Load("mic1_disable");
        public static readonly Image mic_mute = Load("mic_mute");
        public static readonly Image play_normal = Load("play_normal");
        public static readonly Image play_hover = Load("play_hover");
        public static readonly Image play_disable = Load("play_disable");
        public static readonly Image ok_normal = Load("ok_normal");
        public static readonly Image ok_hover = Load("ok_hover");
        public static readonly Image Cancel_normal = Load("Cancel_normal");
        public static readonly Image Cancel_hover = Load("Cancel_hover");
        public static readonly Image chat_normal = Load("chat_normal");
        public static readonly Image chat_hover = Load("chat_hover");
        public static readonly Image chat_disable = Load("chat_disable");
        public static readonly Image endcall1_normal = Load("endcall1_normal");
        public static readonly Image endcall1_hover = Load("endcall1_hover");
        public static readonly Image send1_normal = Load("send1_normal");
        public static readonly Image send1_hover = Load("send1_hover");
        public static readonly Image f_active = Load("f_active");
        public static readonly Image f_normal = Load("f_normal");
        public static readonly Image m_active = Load("m_active");
        public static readonly Image m_normal = Load("m_normal");
        public static readonly Image male_blue = Load("male_blue");
        public static readonly Image female_blue = Load("female_blue");
        public static readonly Image clear_chat1 = Load("clear_chat1");
        public static readonly Image AwayOverlay = Load("AwayOverlay");
        public static readonly Image defaultview_btn = Load("defaultview_btn");

        static Image Load(string name)
        {
            return (Image)Resources.GetObject(name);
        }
    }
}
