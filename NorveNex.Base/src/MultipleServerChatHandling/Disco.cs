namespace NorveNex.Base.MultipleServerChatHandling
{
    /// <summary>
    /// A part of each connection that XmppObjs builds; nothing in the program calls on it yet.
    /// </summary>
    public class Disco
    {
        public Disco(XmppGlobal owner)
        {
        }
    }
}
