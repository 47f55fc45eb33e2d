/*
 * Wraps one fixture and rebuilds its geometry through CreateInEC when vice or chuck parameters
 * change, passing Measure values in millimetres. Each update switches the record PCI override off
 * for the rebuild and then puts back the setting that was active before.
 */
using System.Windows.Media.Media3D;
using MidaTra;
using ValriRix;


namespace FixtureManager
{
    public class FixturePreview
    {

        private Fixture CurrentFixture;
        
         public FixturePreview(Fixture fixture)
        {
            CurrentFixture = fixture;
        }

        public void UpdateVice(int viceOrientation, Measure zOffset)
        {
            // Does nothing unless the fixture is a Vice, so calling this on a chuck preview has no
            // effect; UpdateChuck works the same way for Chuck.
            if (CurrentFixture is Vice)
            {
                Vice vice = (Vice)CurrentFixture;
                // SetRecordPciOverride returns the previously active setting, which is kept so the
                // call after CreateInEC can restore it.
                short activeRecordPciOverride = IntfaceInterop.SetRecordPciOverride((short)IntfaceInterop.RecordPciOverrideSetting.ForcedOff);
                vice.CreateInEC(viceOrientation, zOffset.ValueInMillimetres, true);
                IntfaceInterop.SetRecordPciOverride(activeRecordPciOverride);
            }
        }

        public void UpdateChuck(int jawGripFace, Measure componentGripDiameter, Measure partStickOut, double angle)
        {
            if (CurrentFixture is Chuck)
            {
                Chuck chuck = (Chuck)CurrentFixture;
                short activeRecordPciOverride = IntfaceInterop.SetRecordPciOverride((short)IntfaceInterop.RecordPciOverrideSetting.ForcedOff);
                chuck.CreateInEC(jawGripFace, componentGripDiameter.ValueInMillimetres, partStickOut.ValueInMillimetres, angle, true);
                IntfaceInterop.SetRecordPciOverride(activeRecordPciOverride);
            }
        }  

    }
}
