/*
 * Distinguishes generic instructions from tool-change instructions; Generic is the default value,
 * zero.
 */
namespace MidaTra.Obtavex
{
    public enum InstructionType
    {
        Generic,
        Toolchange
    }
}
