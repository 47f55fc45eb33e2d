/*
 * Defines a fixed, serializable catalog of fixture kinds. Each kind has an Int16 ID taken from
 * enFixtureType and a localized name from resources. GetFixtureType finds a catalog entry by enum
 * value, and ToString turns the stored ID back into the enum member name. Instances come only from
 * the static array, because ID and Name have no setters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.ComponentModel;
using System.Runtime.Serialization;
using MidaTra;
using ValriRix;
namespace MidaTra
{
    [DataContract]
    public class FixtureType : INotifyPropertyChanged
    {

        #region Events

        protected void OnPropertyChanged(string PropertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        /// <summary>
        /// Marking the private fields lets the data contract serializer carry ID and Name even
        /// though the public properties are read-only.
        /// </summary>
        [DataMember]
        private Int16 _ID;

        public Int16 ID { get { return _ID; } }
        [DataMember]
        private String _Name = "";
        public String Name { get { return _Name; } }

        public enum enFixtureType
        {
            ChuckJaws = 0,
            ChuckCollet = 1,
            ViceMultipleJaws = 2,
            Custom = 3
        }
        public static FixtureType GetFixtureType(enFixtureType FixtureType)
        {
            // Matches on ID rather than array position, and returns null when no entry carries
            // that ID.
            return AllFixturesTypes.Where((FixtureTypeItem) => FixtureTypeItem._ID == (Int16)FixtureType).FirstOrDefault();

        }

        /// <summary>
        /// The entries are not in enum-value order (ChuckCollet, value 1, comes first), so indexing
        /// this array by enum value would give the wrong entry.
        /// </summary>
        public static FixtureType[] AllFixturesTypes = {
new FixtureType(){_ID = (short) enFixtureType.ChuckCollet ,_Name = Properties.Resources.FIXTURE_CHUCK_COLLET}            ,
new FixtureType(){_ID = (short) enFixtureType.ChuckJaws,_Name = Properties.Resources.FIXTURE_CHUCK_WITHJAWS}            ,
new FixtureType(){_ID = (short) enFixtureType.ViceMultipleJaws,_Name = Properties.Resources.FIXTURE_VICE}            ,
new FixtureType(){_ID = (short) enFixtureType.Custom,_Name = Properties.Resources.FIXTURE_CUSTOM}             
};

        public override string ToString()
        {
            // For ID 3 this gives "Custom". An ID outside the enum gives its number as text
            // instead.
            return ((enFixtureType)this._ID).ToString();
        }
    }
}
