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
        
        public static int AddFileHelpId
        {
          get
            {
                // These numbers are fixed topic ids passed to the help file; each dialog must keep
                // its own distinct value.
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
        /// Starts empty until a caller sets the path, so help lookups before that have no file to
        /// open.
        /// </summary>
        private static string m_helpFilepath = "";
    }
}
