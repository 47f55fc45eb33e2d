/*
 * Keeps one shared help file path and fixed topic ids for the dialogs, and opens that help file at
 * a given topic id. The path starts empty, so ShowHelp does nothing until something sets
 * HelpFilepath.
 */
namespace EdgeVault
{
    public class HelpInfo
    {
        public static string HelpFilepath
        {
            get
            {
                return m_helpFilepath;
            }
            set
            {
                m_helpFilepath = value;
            }
        }
        
        /// <summary>
        /// The topic ids 627 through 632 are constants written in the code, one for each dialog,
        /// and are handed to ShowHelp as the helpId.
        /// </summary>
        public static int AddFileHelpId
        {
          get
            {
                return 627;
            }
        }

        public static int OpenFileHelpId
        {
            get
            {
                return 628;
            }
        }

        public static int CheckinHelpId
        {
            get
            {
                return 629;
            }
        }

        public static int CheckoutHelpId
        {
            get
            {
                return 630;
            }
        }

        public static int UndoCheckoutHelpId
        {
            get
            {
                return 631;
            }
        }

        public static int LoginHelpId
        {
            get
            {
                return 632;
            }
        }

        /// <summary>
        /// Opens the help file at a dialog's topic. With no help file configured, it does nothing.
        /// </summary>
        public static void ShowHelp(System.Windows.Forms.Control parent, int helpId)
        {
            if (HelpFilepath.Length == 0)
            {
                return;
            }

            // The id is sent as a decimal string with TopicId navigation, so 629 becomes "629".
            System.Windows.Forms.Help.ShowHelp(parent, HelpFilepath,
                System.Windows.Forms.HelpNavigator.TopicId, helpId.ToString());
        }

        /// <summary>
        /// It starts as an empty string rather than null, so the Length check in ShowHelp works
        /// before any path is assigned.
        /// </summary>
        private static string m_helpFilepath = "";
    }
}
