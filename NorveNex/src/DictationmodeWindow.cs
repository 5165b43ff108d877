namespace NorveNex
{
    using System.Windows.Forms;

    /// <summary>
    /// The dictation mode window; closing it gives the start screen back.
    /// </summary>
    public class DictationmodeWindow : ModeWindow
    {
        public static Form main_Form;

        public DictationmodeWindow() : base("Dictation mode")
        {
            this.Name = "DictationmodeWindow";
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            main_Form.Show();
        }
    }
}
