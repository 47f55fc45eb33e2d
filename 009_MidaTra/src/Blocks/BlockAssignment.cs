/*
 * Holds one block's assignment: two integer identifiers, a turret type and a graphic file name.
 * Each is a property over a plain backing field. The two string getters never return null or
 * whitespace-only text, because such values are stored as given but read back as an empty string.
 */
namespace MidaTra.Blocks
{
    public class BlockAssignment
    {
        private int _ID;
        private int _RuleID;
        private string _TurretType = "";
        private string _GraphicFile = "";
        public int ID
        {
            set {
                _ID = value;
            }
            get { 
                return _ID; 
            }
        }
        public int RuleID
        {
            set {
                _RuleID = value;
            }
            get { 
                return _RuleID; 
            }
        }
        public string TurretType
        {
            set {
                _TurretType = value;
            }
            get {
                // For example, a stored value of "  " or null reads back as "", while "A1" comes
                // back unchanged.
                if(string.IsNullOrWhiteSpace(_TurretType)){
                    return "";
                }
                return _TurretType; 
            }
        }
        public string GraphicFile
        {
            set {
                _GraphicFile = value;
            }
            get {
                if(string.IsNullOrWhiteSpace(_GraphicFile)){
                    return "";
                }
                return _GraphicFile; 
            }
        }
    }
}
