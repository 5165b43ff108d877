namespace NorveNex
{
    using System.Windows.Forms;

    /// <summary>
    /// The conversation mode window; closing it gives the start screen back.
    /// </summary>
    public class ConferenceWindow : ModeWindow
    {
        public static Form main_Form;

        public ConferenceWindow() : base("Conversation mode")
        {
            this.Name = "ConferenceWindow";
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            main_Form.Show();
        }
    }
}
