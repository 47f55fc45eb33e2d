using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using ValriRix;

namespace MidaTra
{
    /// <summary>
    /// The standards of one material (TS_MATERIAL_STD): one value for each standard type, the rows
    /// being linked to the material by its description.
    /// </summary>
    [DataContract]
    public class MaterialStandard
    {
        [DataMember]
        public string MaterialName { get; set; }

        /// <summary>
        /// Value of each standard, by standard type ID.
        /// </summary>
        [DataMember]
        public Dictionary<short, string> Values { get; set; }

        public MaterialStandard()
        {
            MaterialName = "";
            Values = new Dictionary<short, string>();
        }

        /// <summary>
        /// Without a connection the standard is empty. Rows without a standard type are skipped.
        /// </summary>
        public static MaterialStandard GetMaterialStandard(string materialName)
        {
            MaterialStandard standard = new MaterialStandard() { MaterialName = materialName ?? "" };
            WMTEntities cn;
            if (!WMTDatabase.CreateMidaniaConnection(out cn))
                return standard;

            using (cn)
            {
                string name = standard.MaterialName.Trim().ToLower();
                foreach (TS_MATERIAL_STD row in cn.TS_MATERIAL_STD.Where(s => s.MSTD_MATERIAL_DESC.Trim().ToLower() == name && s.MSTD_STANDARD_TYPE_ID != null))
                {
                    standard.Values[(short)row.MSTD_STANDARD_TYPE_ID] = row.MSTD_VALUE;
                }
            }
            return standard;
        }

        /// <summary>
        /// Writes every value on the caller's context: the material's row of each standard type is
        /// updated, or added when there is none.
        /// </summary>
        public void Save(WMTEntities cn)
        {
            string name = MaterialName.Trim().ToLower();
            foreach (KeyValuePair<short, string> value in Values)
            {
                short typeId = value.Key;
                TS_MATERIAL_STD row = cn.TS_MATERIAL_STD.Where(s => s.MSTD_MATERIAL_DESC.Trim().ToLower() == name && s.MSTD_STANDARD_TYPE_ID == typeId).FirstOrDefault();
                if (row == null)
                {
                    row = new TS_MATERIAL_STD() { MSTD_MATERIAL_DESC = MaterialName, MSTD_STANDARD_TYPE_ID = typeId, MSTD_CREATED = DateTime.Now };
                    cn.TS_MATERIAL_STD.AddObject(row);
                }
                else
                {
                    row.MSTD_MODIFIED = DateTime.Now;
                }
                row.MSTD_VALUE = value.Value;
            }
            cn.SaveChanges();
        }
    }
}
