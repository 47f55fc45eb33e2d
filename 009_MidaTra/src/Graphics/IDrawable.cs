/*
 * Exposes a pointer to an object's interop graphics structure through one method.
 */
namespace MidaTra.Graphics
{
    using System;

    public interface IDrawable
    {
        IntPtr GetPointerToInteropGraphicsStruct();
    }
}
