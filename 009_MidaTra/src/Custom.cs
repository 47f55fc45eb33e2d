using System;
using System.Collections.Generic;
using System.Linq;
using MidaTra.Obtavex;
using ValriRix;
using System.ComponentModel;
using System.Runtime.Serialization;
using MidaTra.Properties;
using DALNETRA;
using PDINet;

namespace MidaTra
{
    /// <summary>
    /// Custom fixture stored as a row of TS_FIXTURES_CUSTOM. Its description must be unique,
    /// ignoring case and surrounding spaces.
    /// </summary>
    [DataContract]
    public class Custom : Fixture
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public Custom()
            : base()
        {
            // Sets the fixture type so the base Fixture reports this as a Custom fixture.
            _Type = FixtureType.GetFixtureType(FixtureType.enFixtureType.Custom);
        }

        /// <summary>
        /// Returns null when no row has this ID. Returns a new empty Custom when the connection
        /// cannot be created.
        /// </summary>
        public override Fixture GetFixtureById(int FixtureID)
        {
            Custom retVal = null;
            WMTEntities cn;
            if (!WMTDatabase.CreateMidaniaConnection(out cn))
            {
                return new Custom();
            }
            // The using block disposes the context created by CreateMidaniaConnection.
            using (cn)
            {
                //query
                var custom = (from c in cn.TS_FIXTURES_CUSTOM
                              where c.CUSTOM_CUSTOM_ID == FixtureID
                              select c).FirstOrDefault();
                if (custom != null)
                {
                    //once we have the expression, we create an object out of it
                    retVal = new Custom
                    {
                        ID = custom.CUSTOM_CUSTOM_ID,
                        _Type = FixtureType.GetFixtureType(FixtureType.enFixtureType.Custom),
                        Description = custom.CUSTOM_DESCRIPTION,
                        CreatedIn = custom.CUSTOM_CREATED,
                        LastModifiedIn = custom.CUSTOM_MODIFIED,
                        MachineMatePoint = new Point3D(custom.CUSTOM_MACHINE_MATEPOINT_X,
                            custom.CUSTOM_MACHINE_MATEPOINT_Y, custom.CUSTOM_MACHINE_MATEPOINT_Z),
                        ComponentMatePoint = new Point3D(custom.CUSTOM_COMPONENT_MATEPOINT_X,
                            custom.CUSTOM_COMPONENT_MATEPOINT_Y, custom.CUSTOM_COMPONENT_MATEPOINT_Z),
                        ModelPath = custom.CUSTOM_MODEL_PATH,
                        ModelUnit = custom.CUSTOM_MODEL_UNIT
                    };
                }
            }

            return retVal;
        }

        public static Custom[] GetAllCustoms()
        {
            //we will fill this list and return it
            var lCustoms = new List<Custom>();

            WMTEntities cn;
            if (!WMTDatabase.CreateMidaniaConnection(out cn))
            {
                // If the connection cannot be created, callers get an empty array rather than
                // null.
                return new Custom[0];
            }
            //query
            foreach (var custom in cn.TS_FIXTURES_CUSTOM)
            {
                //once we have the expression, we create an object out of it
                var c = new Custom
                {
                    ID = custom.CUSTOM_CUSTOM_ID,
                    _Type = FixtureType.GetFixtureType(FixtureType.enFixtureType.Custom),
                    Description = custom.CUSTOM_DESCRIPTION,
                    CreatedIn = custom.CUSTOM_CREATED,
                    LastModifiedIn = custom.CUSTOM_MODIFIED,
                    MachineMatePoint = new Point3D(custom.CUSTOM_MACHINE_MATEPOINT_X, custom.CUSTOM_MACHINE_MATEPOINT_Y, custom.CUSTOM_MACHINE_MATEPOINT_Z),
                    ComponentMatePoint = new Point3D(custom.CUSTOM_COMPONENT_MATEPOINT_X,
                            custom.CUSTOM_COMPONENT_MATEPOINT_Y, custom.CUSTOM_COMPONENT_MATEPOINT_Z),
                    ModelPath = custom.CUSTOM_MODEL_PATH,
                    ModelUnit = custom.CUSTOM_MODEL_UNIT
                };
                //now, we add it to the list
                lCustoms.Add(c);
            }

            return lCustoms.ToArray<Custom>();
        }

        public override Fixture Copy()
        {
            return base.Copy();
        }
        /// <summary>
        /// Transform a Custom object into something that the database can understand
        /// </summary>
        /// <param name="custom">the Custom to transform</param>
        public void ToDBCustomFixture(TS_FIXTURES_CUSTOM custom)
        {
            // Text fields are trimmed before storage. Mate points are copied one axis at a time.
            custom.CUSTOM_DESCRIPTION = Description.TrimIfNotNull();
            custom.CUSTOM_MACHINE_MATEPOINT_X = MachineMatePoint.X;
            custom.CUSTOM_MACHINE_MATEPOINT_Y = MachineMatePoint.Y;
            custom.CUSTOM_MACHINE_MATEPOINT_Z = MachineMatePoint.Z;
            custom.CUSTOM_COMPONENT_MATEPOINT_X = ComponentMatePoint.X;
            custom.CUSTOM_COMPONENT_MATEPOINT_Y = ComponentMatePoint.Y;
            custom.CUSTOM_COMPONENT_MATEPOINT_Z = ComponentMatePoint.Z;
            custom.CUSTOM_MODEL_PATH = ModelPath.TrimIfNotNull();
            custom.CUSTOM_MODEL_UNIT = ModelUnit.TrimIfNotNull();
        }

        /// <summary>
        /// With checkID true, the row carrying this ID is left out of the count. This lets an
        /// update keep its own description. Any other row whose trimmed, lower-cased description
        /// matches makes this return false with the duplicate-name message.
        /// </summary>
        private bool CheckUniqueness(WMTEntities cn, out string errorMessage, bool checkID = false)
        {
            // Uniqueness rules..the description must be unique
            int custCount = cn.TS_FIXTURES_CUSTOM.Where(c => c.CUSTOM_DESCRIPTION.Trim().ToLower() == this.Description.Trim().ToLower()
                                                              &&
                                                              (
                                                              (!checkID) ||
                                                              (checkID && c.CUSTOM_CUSTOM_ID != this.ID)
                                                              )
                                                              )
                                                              .Count();
            if (custCount > 0)
            {
                errorMessage = Resources.FIXTURE_DUPLICATEDNAME_ERROR;
                return false;
            }
            else
            {
                errorMessage = "";
                return true;
            }
        }

        /// <summary>
        /// If ID is positive, the existing row is updated. Otherwise a new row is inserted. On
        /// success this object takes the stored key as its ID. Any exception is reported as
        /// FIXTURE_SAVE_ERROR.
        /// </summary>
        public override bool Save(out string ErrorMessage)
        {
            try
            {
                // The connection of an earlier call was disposed with it, so a new one is opened.
                this._cn = null;
                using (var cn = GetConnection())
                {
                    if (cn == null)
                    {
                        ErrorMessage = Resources.INVALID_CONNECTION;
                        return false;
                    }

                    //then our item
                    var custom = new TS_FIXTURES_CUSTOM();

                    //if an ID is present, set it
                    if (ID > 0)
                    {
                        // First throws if no row has this ID, and the catch below reports that as
                        // the save error.
                        custom = cn.TS_FIXTURES_CUSTOM.Where(c => c.CUSTOM_CUSTOM_ID == this.ID).First();
                    }

                    //Check uniqueness
                    if (!CheckUniqueness(cn, out  ErrorMessage, (ID > 0)))
                    {
                        return false;
                    }

                    ToDBCustomFixture(custom);

                    //if there's no ID, we add it to the database - this is a new item
                    if (ID <= 0)
                    {
                        cn.AddToTS_FIXTURES_CUSTOM(custom);
                    }

                    //and finally save to the database
                    cn.SaveChanges();

                    // Set back the ID to this object
                    this.ID = custom.CUSTOM_CUSTOM_ID;
                }
            }
            catch
            {
                ErrorMessage = Resources.FIXTURE_SAVE_ERROR;
                return false;
            }
            // Reached only when the using block finished without returning early.
            ErrorMessage = "";
            return true;
        }

        /// <summary>
        /// Removes the row with this ID. A missing row makes First throw, and that is reported as
        /// FIXTURE_DELETE_ERROR.
        /// </summary>
        public override bool Delete(out string ErrorMessage)
        {
            try
            {
                // The connection of an earlier call was disposed with it, so a new one is opened.
                this._cn = null;
                using (var cn = GetConnection())
                {
                    if (cn == null)
                    {
                        ErrorMessage = Resources.INVALID_CONNECTION;
                        return false;
                    }

                    //check if there's a matched record in the database
                    var custom = (from c in cn.TS_FIXTURES_CUSTOM
                                  where c.CUSTOM_CUSTOM_ID == ID
                                  select c).First();
                    //and set the deletion
                    cn.TS_FIXTURES_CUSTOM.DeleteObject(custom);

                    //submit
                    cn.SaveChanges();
                }
            }
            catch
            {
                ErrorMessage = Resources.FIXTURE_DELETE_ERROR;
                return false;
            }
            ErrorMessage = "";
            return true;
        }

        public override bool IsMatchinAllProperties(System.Text.RegularExpressions.Regex Regex)
        {
            return base.IsMatchinAllProperties(Regex);
        }

        /// <summary>
        /// Create a IN cycle command, used to retrieve a fixture and bring it in the machine
        /// </summary>
        /// <param name="InsertionAngle">the angle at which the fixture will be inserted</param>
        /// <returns>the PDI EndCode</returns>
        public EndCode CreateInEC(int InsertionAngle)
        {
            //We create a new PDI Command
            // -> in order to insert a component, we need to create a command that interacts with od_make_manual_insert (717)
            // -> the command is called ui_add_block...
            PDICommand PDICommand = new PDICommand(0x1C, 0x2CD, true, false);

            //in this case, we pass the model path
            PDICommand.SetModifierValue(0x50, this.ModelPath, true);

            //then, we pass the insertion angle 
            PDICommand.SetModifierValue(0x51, InsertionAngle.ToString(), true);
            //..and finally, we pass the model unit, if there's any

            if(string.IsNullOrEmpty(ModelUnit))
                this.ModelUnit = Configurations.DefaultUnit;
            // An empty ModelUnit has just been replaced by Configurations.DefaultUnit, and that
            // value stays on this object. The unit is passed in its EC form.
            PDICommand.SetModifierValue(0xA8,
                DimensionUnitsHandler.GetUnitType(this.ModelUnit, true).ECUnit.ToString(), true);
            //we also need to let the user type his mate point
            EndCode retVal = PDICommand.AskToUserForaPointAndSetModifiersValue(Resources.POINT_GRABPART_BYCUSTOM,
                //these are the X Y Z coordinates, respectively
                137, 138, 139);
            //if the point creation did not validate, we exit with its end code
            if (retVal != EndCode.DONE) return retVal;

            //in order to insert the part, we need to do a PDI.Execute
            PDICommand.Execute();

            // Reached only after the user validated the point and the command executed. For any
            // other end code the method returns earlier, before Execute, so nothing is inserted.
            return EndCode.DONE;
        }
    }
}
