// Enums of the host's PCI type library that 026 names, as part of the Obtavex.PCI stand-in. The
// values are not taken from the host's type library and must be checked against it.
namespace Obtavex
{
    /// <summary>
    /// How an entity modifier value "name|mode" refers to its entity: taken over from another
    /// process (sequence), as the "From" fixture option (4) does, or from an attachment.
    /// </summary>
    public enum ReferenceMode
    {
        REFERENCE_MODE_CURRENT_PROCESS = 4,
        REFERENCE_MODE_ATTACHMENT = 5
    }

    /// <summary>
    /// Which state IPCI.GetModifierState reports.
    /// </summary>
    public enum ModifierWhat
    {
        MOD_WHAT_ENABLE = 1
    }
}
