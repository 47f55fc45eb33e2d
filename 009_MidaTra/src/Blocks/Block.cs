using System;

namespace MidaTra.Blocks
{
    /// <summary>
    /// Turret block with optional reach and face dimensions. Null means the value has not been set.
    /// </summary>
    public class Block
    {
        private int _ID;

        private string _TurretType = "";

        private string _GraphicFile = "";
        /// <summary>
        /// These stay null until assigned, so callers must handle a missing reach or face value.
        /// </summary>
        private double? _ReachX = null;
        private double? _ReachZ = null;
        private double? _FaceX = null;

        /// <summary>
        /// Unique identifier of this block
        /// </summary>
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// Turret type of this block
        /// </summary>
        public string TurretType
        {
            get
            {
                // A null, empty or whitespace-only turret type reads back as an empty string, so
                // this getter never returns null.
                if (String.IsNullOrWhiteSpace(_TurretType))
                {
                    return "";
                }
                return _TurretType;
            }
            set { _TurretType = value; }
        }

        /// <summary>
        /// Graphic File of this block
        /// </summary>
        public string GraphicFile
        {
            get
            {
                // As with TurretType, a blank graphic file reads back as an empty string.
                if (String.IsNullOrWhiteSpace(_GraphicFile))
                {
                    return "";
                }
                return _GraphicFile;
            }
            set { _GraphicFile = value; }
        }
        /// <summary>
        /// Reach X of this block
        /// </summary>
        public double? ReachX
        {
            get { return _ReachX; }
            set { _ReachX = value; }
        }
        /// <summary>
        /// Reach Z of this block
        /// </summary>
        public double? ReachZ
        {
            get { return _ReachZ; }
            set { _ReachZ = value; }
        }
        /// <summary>
        /// FaceX of  this block
        /// </summary>
        public double? FaceX
        {
            get { return _FaceX; }
            set { _FaceX = value; }
        }


    }
}
