using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using b;
using Qualalin;
using Geometry;
using Rep;
using SocketLib;
using std;
using std.tr1;

internal partial class Module1
{
	/// <summary>
	/// No field of the returned tag is set and neither pointer is read; the result's type is what
	/// separates the scalar element pointers here from the non-scalar ones returned by the other
	/// *PtrIteratorTag methods.
	/// </summary>
	internal unsafe static _Scalar_ptr_iterator_tag UintPtrIteratorTag(uint* first, uint* last)
	{
		_Scalar_ptr_iterator_tag result;
		return result;
	}

	/// <summary>
	/// The body is empty, so int elements in the range are left as they are and the allocator is
	/// not touched; no per-element teardown runs for this scalar type.
	/// </summary>
	internal unsafe static void DestroyIntRange(int* _First, int* _Last, wl* _Al, _Scalar_ptr_iterator_tag __unnamed003)
	{
	}

	internal unsafe static _Nonscalar_ptr_iterator_tag ChuckStepPtrIteratorTag(CChuckStepDef* first, CChuckStepDef* last)
	{
		_Nonscalar_ptr_iterator_tag result;
		return result;
	}

	internal unsafe static _Nonscalar_ptr_iterator_tag TrKiPtrIteratorTag(ki* first, ki* last)
	{
		_Nonscalar_ptr_iterator_tag result;
		return result;
	}

	internal unsafe static void DestroyUintRange(uint* _First, uint* _Last, we* _Al, _Scalar_ptr_iterator_tag __unnamed003)
	{
	}

	internal unsafe static void DestroyChuckStepRange(CChuckStepDef* _First, CChuckStepDef* _Last, wp* _Al, _Nonscalar_ptr_iterator_tag __unnamed003)
	{
	}

	internal unsafe static _Nonscalar_ptr_iterator_tag VertexRepPtrIteratorTag(VertexRep* first, VertexRep* last)
	{
		_Nonscalar_ptr_iterator_tag result;
		return result;
	}

	internal unsafe static void DestroyVertexRepRange(VertexRep* _First, VertexRep* _Last, wx* _Al, _Nonscalar_ptr_iterator_tag __unnamed003)
	{
	}

	internal unsafe static _Nonscalar_ptr_iterator_tag SnapRepPtrIteratorTag(SnapRep* first, SnapRep* last)
	{
		_Nonscalar_ptr_iterator_tag result;
		return result;
	}

	internal unsafe static _Nonscalar_ptr_iterator_tag PzPtrIteratorTag(pz* first, pz* last)
	{
		_Nonscalar_ptr_iterator_tag result;
		return result;
	}

	internal unsafe static _Nonscalar_ptr_iterator_tag HitPtrIteratorTag(Hit* first, Hit* last)
	{
		_Nonscalar_ptr_iterator_tag result;
		return result;
	}

	/// <summary>
	/// Returns the pointer unchanged; the other Identity*Ptr methods follow the same pattern for
	/// their own element types.
	/// </summary>
	internal unsafe static sbyte* IdentitySbytePtr(sbyte* _Arg)
	{
		return _Arg;
	}

	internal unsafe static short* IdentityShortPtr2(short* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies one short from _Src into _Pdest, but only when _Pdest is non-null; with a null
	/// destination nothing is written and _Src is never read.
	/// </summary>
	internal unsafe static void ConstructShortAt(zz* _Alval, short* _Pdest, short* _Src)
	{
		IntPtr intPtr = (IntPtr)((void*)_Pdest);
		try
		{
			// The null check makes constructing into a null slot a no-op instead of a write
			// through a null address.
			if (_Pdest != null)
			{
				*(short*)intPtr.ToPointer() = *_Src;
			}
		}
		catch
		{
			delete(intPtr.ToPointer(), _Pdest);
			throw;
		}
	}

	internal unsafe static void DestroyGeometryItem(Coordinates* _Ptr)
	{
	}

	/// <summary>
	/// Builds a jb at _Ptr from _Val through Module1.gmm; when _Ptr is null, gmm is not called.
	/// </summary>
	internal unsafe static void ConstructJb(jb* _Ptr, jb* _Val)
	{
		IntPtr intPtr = new IntPtr((void*)_Ptr);
		IntPtr intPtr2 = new IntPtr((void*)((void*)_Ptr));
		try
		{
			if (_Ptr != null)
			{
				// Runs only after the null check above, so gmm always gets a non-null destination.
				// If gmm throws, the catch below rethrows the same exception.
				Module1.gmm(_Ptr, _Val);
			}
		}
		catch
		{
			delete(intPtr2.ToPointer(), intPtr.ToPointer());
			throw;
		}
	}

	internal unsafe static void ConstructInt(int* _Ptr, int* _Val)
	{
		IntPtr intPtr = new IntPtr((void*)_Ptr);
		IntPtr intPtr2 = new IntPtr((void*)((void*)_Ptr));
		try
		{
			if (_Ptr != null)
			{
				*(int*)intPtr.ToPointer() = *_Val;
			}
		}
		catch
		{
			delete(intPtr2.ToPointer(), intPtr.ToPointer());
			throw;
		}
	}

	internal unsafe static void DestroyShort(short* _Ptr)
	{
	}

	internal unsafe static void DestroyPointSpan(abi* vector, point* _First, point* _Last)
	{
	}

	/// <summary>
	/// Frees the block at _Ptr. The allocator and the count argument are ignored, so the caller
	/// need not pass the original element count.
	/// </summary>
	internal unsafe static void DeallocatePoints(ate* allocator, point* _Ptr, ulong __unnamed001)
	{
		point* _Ptr2 = _Ptr;
		delete(_Ptr2);
	}

	/// <summary>
	/// The limit equals ulong.MaxValue / 24 rounded down, so the limit times a 24-byte element size
	/// still fits in 64 bits. MaxSizePw, MaxSizeWx and MaxSizeWz return the same value.
	/// </summary>
	internal unsafe static ulong MaxSizePv(pv* container)
	{
		return 768614336404564650UL;
	}

	internal unsafe static ulong MaxSizePw(pw* container)
	{
		return 768614336404564650UL;
	}

	/// <summary>
	/// 576460752303423487 is 2^59 - 1, which equals ulong.MaxValue / 32 rounded down; MaxSizeXb
	/// returns the same limit.
	/// </summary>
	internal unsafe static ulong MaxSizePx(px* container)
	{
		return 576460752303423487UL;
	}

	/// <summary>
	/// Equals ulong.MaxValue / 12 rounded down; MaxSizeAte returns the same value. For 12-byte
	/// elements this is the largest count whose byte total does not overflow 64 bits.
	/// </summary>
	internal unsafe static ulong MaxSizeAbi(abi* container)
	{
		return 1537228672809129301UL;
	}

	/// <summary>
	/// Compares only the first 8 bytes of each fa, read as a long, so two values holding the same
	/// address count as equal whatever else they contain. The U1 marshalling makes the result a
	/// one-byte bool for native callers.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool FaNotEqual(fa* iterator, fa* _Right)
	{
		return *(long*)iterator != *(long*)_Right;
	}

	internal unsafe static ulong MaxSizeWx(wx* container)
	{
		return 768614336404564650UL;
	}

	internal unsafe static ulong MaxSizeWz(wz* container)
	{
		return 768614336404564650UL;
	}

	internal unsafe static ulong MaxSizeXb(xb* container)
	{
		return 576460752303423487UL;
	}

	/// <summary>
	/// Returns the left operand unchanged and never reads other, so assignment copies no state
	/// between these values.
	/// </summary>
	[SpecialName]
	internal unsafe static ate* AssignAte(ate* allocator, ate* other)
	{
		return allocator;
	}

	internal unsafe static ulong MaxSizeAte(ate* container)
	{
		return 1537228672809129301UL;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool NotEqualEx(ex* iterator, ex* _Right)
	{
		return *(long*)iterator != *(long*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool NotEqualEy(ey* iterator, ey* _Right)
	{
		return *(long*)iterator != *(long*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool NotEqualEz(Opaque8ByteStruct06* iterator, Opaque8ByteStruct06* _Right)
	{
		return *(long*)iterator != *(long*)_Right;
	}

	/// <summary>
	/// Reads the stored 8-byte address and returns it as a point pointer without checking it; an
	/// empty or unset slot yields whatever address it holds.
	/// </summary>
	internal unsafe static point* DerefFa(fa* iterator)
	{
		return (point*)(*(long*)iterator);
	}

	/// <summary>
	/// Moves the stored address forward by 12 bytes per call and returns the same fa for chaining.
	/// </summary>
	internal unsafe static fa* AdvanceFa(fa* iterator)
	{
		// Example: a stored address of 1000 becomes 1012 after one call and 1024 after two. No
		// bound is checked, so the caller must stop when EqualFa reports the end address.
		long num = *(long*)iterator + 12L;
		*(long*)iterator = num;
		return iterator;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EqualFa(fa* iterator, fa* _Right)
	{
		return *(long*)iterator == *(long*)_Right;
	}

	/// <summary>
	/// Stores _Parg's address in the slot. _Pvector is not read, so no link to a container is
	/// recorded and no range check happens.
	/// </summary>
	internal unsafe static ex* AssignVertexRepIterator(ex* iterator, VertexRep* _Parg, _Container_base0* _Pvector)
	{
		*(long*)iterator = (long)_Parg;
		return iterator;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EqualEx(ex* iterator, ex* _Right)
	{
		return *(long*)iterator == *(long*)_Right;
	}

	internal unsafe static ey* AssignSnapRepIterator(ey* iterator, SnapRep* _Parg, _Container_base0* _Pvector)
	{
		*(long*)iterator = (long)_Parg;
		return iterator;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EqualEy(ey* iterator, ey* _Right)
	{
		return *(long*)iterator == *(long*)_Right;
	}

	internal unsafe static Opaque8ByteStruct06* AssignPzIterator(Opaque8ByteStruct06* iterator, pz* _Parg, _Container_base0* _Pvector)
	{
		*(long*)iterator = (long)_Parg;
		return iterator;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EqualEz(Opaque8ByteStruct06* iterator, Opaque8ByteStruct06* _Right)
	{
		return *(long*)iterator == *(long*)_Right;
	}

	internal unsafe static fa* AssignPointIterator(fa* iterator, point* _Parg, _Container_base0* _Pvector)
	{
		*(long*)iterator = (long)_Parg;
		return iterator;
	}

	internal unsafe static void ReleaseFa(fa* iterator, fa* other)
	{
	}

	internal unsafe static void ReleaseEx(ex* iterator, ex* other)
	{
	}

	internal unsafe static void ReleaseEy(ey* iterator, ey* other)
	{
	}

	internal unsafe static void ReleaseEz(Opaque8ByteStruct06* iterator, Opaque8ByteStruct06* other)
	{
	}

	/// <summary>
	/// The tag is returned unset; neither the dg value nor the int pointer is examined.
	/// </summary>
	internal unsafe static _Nonscalar_ptr_iterator_tag DgPtrIteratorTag(dg* iterator, int** pointer)
	{
		_Nonscalar_ptr_iterator_tag result;
		return result;
	}

	internal unsafe static _Nonscalar_ptr_iterator_tag DnPtrIteratorTag(dn* iterator, Hit** pointer)
	{
		_Nonscalar_ptr_iterator_tag result;
		return result;
	}

	internal unsafe static void ReleaseChuckStepSlot(wp* _Alval, CChuckStepDef* _Pdest)
	{
	}

	internal unsafe static void ReleaseVertexRep(wx* _Alval, VertexRep* _Pdest)
	{
	}

	/// <summary>
	/// Hands _Pdest to Module1.fvo; the allocator argument is ignored. DestroyPzSlot and
	/// DestroyPzPtr make the same call.
	/// </summary>
	internal unsafe static void DestroyPzAt(xb* _Alval, pz* _Pdest)
	{
		Module1.fvo(_Pdest);
	}

	internal unsafe static void DestroyHitAt(xh* _Alval, Hit* _Pdest)
	{
		Module1.gyy(_Pdest);
	}

	/// <summary>
	/// The ki pointer is reinterpreted as aej* before the call, so fxi receives the same address
	/// under another type; DestroyTrKiSlot, DestroyTrKiPtr and DeleteTrKi do the same.
	/// </summary>
	internal unsafe static void DestroyTrKiAt(yc* _Alval, ki* _Pdest)
	{
		Module1.fxi((aej*)_Pdest);
	}

	/// <summary>
	/// Same logic as ConstructShortAt: one short is copied only when _Ptr is non-null, and the
	/// allocator is ignored.
	/// </summary>
	internal unsafe static void AssignShort(zz* allocator, short* _Ptr, short* _Val)
	{
		IntPtr intPtr = new IntPtr((void*)_Ptr);
		try
		{
			if (_Ptr != null)
			{
				*(short*)intPtr.ToPointer() = *_Val;
			}
		}
		catch
		{
			delete(intPtr.ToPointer(), _Ptr);
			throw;
		}
	}

	internal unsafe static jb* IdentityJbPtr(jb* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ReleasePointRange(point* _First, point* _Last, ate* _Al)
	{
	}

	internal unsafe static void ReleaseChuckStep(wp* allocator, CChuckStepDef* _Ptr)
	{
	}

	internal unsafe static void ReleaseVertexRepAt(wx* allocator, VertexRep* _Ptr)
	{
	}

	internal unsafe static void DestroyPzSlot(xb* allocator, pz* _Ptr)
	{
		Module1.fvo(_Ptr);
	}

	internal unsafe static void DestroyHitSlot(xh* allocator, Hit* _Ptr)
	{
		Module1.gyy(_Ptr);
	}

	internal unsafe static void DestroyTrKiSlot(yc* allocator, ki* _Ptr)
	{
		Module1.fxi((aej*)_Ptr);
	}

	/// <summary>
	/// Returns the stored address as an int pointer; paired with AdvanceDg, which steps 4 bytes per
	/// call.
	/// </summary>
	internal unsafe static int* DerefDg(dg* iterator)
	{
		return (int*)(*(long*)iterator);
	}

	/// <summary>
	/// Example: a stored address of 2000 becomes 2004, one int further on.
	/// </summary>
	internal unsafe static dg* AdvanceDg(dg* iterator)
	{
		long num = *(long*)iterator + 4L;
		*(long*)iterator = num;
		return iterator;
	}

	internal unsafe static Hit* DerefDn(dn* iterator)
	{
		return (Hit*)(*(long*)iterator);
	}

	/// <summary>
	/// Steps 56 bytes per call over Hit elements. Example: 5000 becomes 5056, then 5112 on the next
	/// call.
	/// </summary>
	internal unsafe static dn* AdvanceDn(dn* iterator)
	{
		long num = *(long*)iterator + 56L;
		*(long*)iterator = num;
		return iterator;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool NotEqualDn(dn* iterator, dn* _Right)
	{
		return *(long*)iterator != *(long*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EqualDn(dn* iterator, dn* _Right)
	{
		return *(long*)iterator == *(long*)_Right;
	}

	internal unsafe static void ReleaseDn(dn* iterator, dn* other)
	{
	}

	internal unsafe static void ReleaseIntSlot(wl* _Alval, int* _Pdest)
	{
	}

	/// <summary>
	/// Copies a Hit from _Src through Module1.gyz when _Pdest is non-null; AssignHit and
	/// AssignHitAt use the same null check and the same call.
	/// </summary>
	internal unsafe static void ConstructHit(xh* _Alval, Hit* _Pdest, Hit* _Src)
	{
		IntPtr intPtr = new IntPtr((void*)_Pdest);
		try
		{
			if (_Pdest != null)
			{
				Module1.gyz(_Pdest, _Src);
			}
		}
		catch
		{
			delete(intPtr.ToPointer(), _Pdest);
			throw;
		}
	}

	/// <summary>
	/// Passes a freshly declared non-scalar tag to grj together with the range, destination and
	/// allocator, and returns grj's result unchanged; the other Copy*Range methods follow this
	/// pattern with their own routines.
	/// </summary>
	internal unsafe static Coordinates* CopyGeometryRange(ci _First, ci _Last, Coordinates* _Dest, vp* _Al)
	{
		_Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag;
		return Module1.grj(_First, _Last, _Dest, _Al, nonscalar_ptr_iterator_tag);
	}

	internal unsafe static ki* CopyTrKiRange(dy _First, dy _Last, ki* _Dest, yc* _Al)
	{
		_Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag;
		return Module1.grl(_First, _Last, _Dest, _Al, nonscalar_ptr_iterator_tag);
	}

	internal unsafe static _Nonscalar_ptr_iterator_tag PointPtrIteratorTag(point* first, point* last)
	{
		_Nonscalar_ptr_iterator_tag result;
		return result;
	}

	internal unsafe static void ReleasePointRange(point* _First, point* _Last, ate* _Al, _Nonscalar_ptr_iterator_tag __unnamed003)
	{
	}

	internal unsafe static void ReleaseChuckStepPtr(CChuckStepDef* _Ptr)
	{
	}

	internal unsafe static void ReleaseVertexRepPtr(VertexRep* _Ptr)
	{
	}

	internal unsafe static void DestroyPzPtr(pz* _Ptr)
	{
		Module1.fvo(_Ptr);
	}

	internal unsafe static void DestroyHitPtr(Hit* _Ptr)
	{
		Module1.gyy(_Ptr);
	}

	internal unsafe static void DestroyTrKiPtr(ki* _Ptr)
	{
		Module1.fxi((aej*)_Ptr);
	}

	/// <summary>
	/// Calls fvo on the pz object first, then frees its memory only when bit 0 of flags is set. The
	/// pointer is returned either way, even after it has been freed.
	/// </summary>
	internal unsafe static void* DeletePz(pz* pointer, uint flags)
	{
		Module1.fvo(pointer);
		// Example: flags 1 or 3 run fvo and free the memory; flags 0 or 2 run only fvo and leave
		// the memory allocated.
		if ((flags & 1U) != 0U)
		{
			delete(pointer);
		}
		return pointer;
	}

	internal unsafe static void* DeleteHit(Hit* pointer, uint flags)
	{
		Module1.gyy(pointer);
		if ((flags & 1U) != 0U)
		{
			delete(pointer);
		}
		return pointer;
	}

	internal unsafe static void* DeleteTrKi(ki* pointer, uint flags)
	{
		Module1.fxi((aej*)pointer);
		if ((flags & 1U) != 0U)
		{
			delete(pointer);
		}
		return pointer;
	}

	internal unsafe static void ReleaseIntPtr(wl* allocator, int* _Ptr)
	{
	}

	internal unsafe static void AssignHit(xh* allocator, Hit* _Ptr, Hit* _Val)
	{
		IntPtr intPtr = new IntPtr((void*)_Ptr);
		try
		{
			if (_Ptr != null)
			{
				Module1.gyz(_Ptr, _Val);
			}
		}
		catch
		{
			delete(intPtr.ToPointer(), _Ptr);
			throw;
		}
	}

	internal unsafe static void ReleaseAtw(Opaque32ByteStruct14* value)
	{
	}

	/// <summary>
	/// Returns the stored address as an abi pointer; AdvanceDm moves it 32 bytes at a time.
	/// </summary>
	internal unsafe static abi* DerefDm(Opaque8ByteStruct04* iterator)
	{
		return (abi*)(*(long*)iterator);
	}

	/// <summary>
	/// Example: 8000 becomes 8032 after one call.
	/// </summary>
	internal unsafe static Opaque8ByteStruct04* AdvanceDm(Opaque8ByteStruct04* iterator)
	{
		long num = *(long*)iterator + 32L;
		*(long*)iterator = num;
		return iterator;
	}

	internal unsafe static Hit* IdentityHitPtr(Hit* _Arg)
	{
		return _Arg;
	}

	internal unsafe static _Nonscalar_ptr_iterator_tag CiPtrIteratorTag(ci* iterator, Coordinates** pointer)
	{
		_Nonscalar_ptr_iterator_tag result;
		return result;
	}

	internal unsafe static _Nonscalar_ptr_iterator_tag DyPtrIteratorTag(dy* iterator, ki** pointer)
	{
		_Nonscalar_ptr_iterator_tag result;
		return result;
	}

	internal unsafe static void ReleasePointSlot(ate* _Alval, point* _Pdest)
	{
	}

	internal unsafe static void ReleaseIntAt(int* _Ptr)
	{
	}

	internal unsafe static void AssignHitAt(Hit* _Ptr, Hit* _Val)
	{
		IntPtr intPtr = new IntPtr((void*)_Ptr);
		try
		{
			if (_Ptr != null)
			{
				Module1.gyz(_Ptr, _Val);
			}
		}
		catch
		{
			delete(intPtr.ToPointer(), _Ptr);
			throw;
		}
	}

	internal unsafe static void ReleasePointAt(ate* allocator, point* _Ptr)
	{
	}

	/// <summary>
	/// Copies the first 8 bytes of the container into the result slot. That first word then acts as
	/// the start address that Deref and Advance calls work from, and the same copy is made in
	/// CopyPvToEx, CopyPwToEy, CopyPxToEz, CopyAbiToFa and CopyPzToDm.
	/// </summary>
	internal unsafe static Opaque8ByteStruct08* CopyOvToEo(ov* vector, Opaque8ByteStruct08* result)
	{
		*(long*)result = *(long*)vector;
		return result;
	}

	internal unsafe static ex* CopyPvToEx(pv* vector, ex* result)
	{
		*(long*)result = *(long*)vector;
		return result;
	}

	internal unsafe static ey* CopyPwToEy(pw* vector, ey* result)
	{
		*(long*)result = *(long*)vector;
		return result;
	}

	internal unsafe static Opaque8ByteStruct06* CopyPxToEz(px* vector, Opaque8ByteStruct06* result)
	{
		*(long*)result = *(long*)vector;
		return result;
	}

	internal unsafe static fa* CopyAbiToFa(abi* vector, fa* result)
	{
		*(long*)result = *(long*)vector;
		return result;
	}

	internal unsafe static void ReleasePointPtr(point* _Ptr)
	{
	}

	/// <summary>
	/// Like the other Copy*Range methods, this only forwards its arguments and a non-scalar tag to
	/// a Module1 routine, here gta, and returns that routine's result.
	/// </summary>
	internal unsafe static jb* CopyCgRangeToJb(Opaque8ByteStruct03 _First, Opaque8ByteStruct03 _Last, jb* _Dest, vr* _Al)
	{
		_Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag;
		return Module1.gta(_First, _Last, _Dest, _Al, nonscalar_ptr_iterator_tag);
	}

	internal unsafe static uint* CopyEoRange(Opaque8ByteStruct08 _First, Opaque8ByteStruct08 _Last, uint* _Dest, we* _Al)
	{
		_Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag;
		return Module1.gtc(_First, _Last, _Dest, _Al, nonscalar_ptr_iterator_tag);
	}

	internal unsafe static VertexRep* CopyExRange(ex _First, ex _Last, VertexRep* _Dest, wx* _Al)
	{
		_Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag;
		return Module1.gte(_First, _Last, _Dest, _Al, nonscalar_ptr_iterator_tag);
	}

	internal unsafe static SnapRep* CopyEyRange(ey _First, ey _Last, SnapRep* _Dest, wz* _Al)
	{
		_Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag;
		return Module1.gtg(_First, _Last, _Dest, _Al, nonscalar_ptr_iterator_tag);
	}

	internal unsafe static pz* CopyEzRange(Opaque8ByteStruct06 _First, Opaque8ByteStruct06 _Last, pz* _Dest, xb* _Al)
	{
		_Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag;
		return Module1.gti(_First, _Last, _Dest, _Al, nonscalar_ptr_iterator_tag);
	}

	internal unsafe static point* CopyFaRange(fa _First, fa _Last, point* _Dest, ate* _Al)
	{
		_Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag;
		return Module1.gtk(_First, _Last, _Dest, _Al, nonscalar_ptr_iterator_tag);
	}

	internal unsafe static Opaque8ByteStruct04* CopyPzToDm(pz* vector, Opaque8ByteStruct04* result)
	{
		*(long*)result = *(long*)vector;
		return result;
	}

	internal unsafe static _Nonscalar_ptr_iterator_tag CgPtrIteratorTag(Opaque8ByteStruct03* iterator, jb** pointer)
	{
		_Nonscalar_ptr_iterator_tag result;
		return result;
	}

	internal unsafe static _Nonscalar_ptr_iterator_tag EoPtrIteratorTag(Opaque8ByteStruct08* iterator, uint** pointer)
	{
		_Nonscalar_ptr_iterator_tag result;
		return result;
	}

	internal unsafe static _Nonscalar_ptr_iterator_tag ExPtrIteratorTag(ex* iterator, VertexRep** pointer)
	{
		_Nonscalar_ptr_iterator_tag result;
		return result;
	}

	internal unsafe static _Nonscalar_ptr_iterator_tag EyPtrIteratorTag(ey* iterator, SnapRep** pointer)
	{
		_Nonscalar_ptr_iterator_tag result;
		return result;
	}

	internal unsafe static _Nonscalar_ptr_iterator_tag EzPtrIteratorTag(Opaque8ByteStruct06* iterator, pz** pointer)
	{
		_Nonscalar_ptr_iterator_tag result;
		return result;
	}

	internal unsafe static _Nonscalar_ptr_iterator_tag FaPtrIteratorTag(fa* iterator, point** pointer)
	{
		_Nonscalar_ptr_iterator_tag result;
		return result;
	}

	/// <summary>
	/// Returns the stored address as a uint pointer; AdvanceEo steps it 4 bytes at a time.
	/// </summary>
	internal unsafe static uint* DerefEo(Opaque8ByteStruct08* iterator)
	{
		return (uint*)(*(long*)iterator);
	}

	/// <summary>
	/// Example: 3000 becomes 3004, one uint further on.
	/// </summary>
	internal unsafe static Opaque8ByteStruct08* AdvanceEo(Opaque8ByteStruct08* iterator)
	{
		long num = *(long*)iterator + 4L;
		*(long*)iterator = num;
		return iterator;
	}

	internal unsafe static VertexRep* DerefEx(ex* iterator)
	{
		return (VertexRep*)(*(long*)iterator);
	}

	/// <summary>
	/// Steps 24 bytes, the same stride AdvanceEy uses. Example: 6000 becomes 6024.
	/// </summary>
	internal unsafe static ex* AdvanceEx(ex* iterator)
	{
		long num = *(long*)iterator + 24L;
		*(long*)iterator = num;
		return iterator;
	}

	internal unsafe static SnapRep* DerefEy(ey* iterator)
	{
		return (SnapRep*)(*(long*)iterator);
	}

	internal unsafe static ey* AdvanceEy(ey* iterator)
	{
		long num = *(long*)iterator + 24L;
		*(long*)iterator = num;
		return iterator;
	}

	internal unsafe static pz* DerefEz(Opaque8ByteStruct06* iterator)
	{
		return (pz*)(*(long*)iterator);
	}

	/// <summary>
	/// Steps 32 bytes per call. Example: 7000 becomes 7032, then 7064.
	/// </summary>
	internal unsafe static Opaque8ByteStruct06* AdvanceEz(Opaque8ByteStruct06* iterator)
	{
		long num = *(long*)iterator + 32L;
		*(long*)iterator = num;
		return iterator;
	}

	internal unsafe static void AssignJb(vr* _Alval, jb* _Pdest, jb* _Src)
	{
		IntPtr intPtr = new IntPtr((void*)_Pdest);
		try
		{
			if (_Pdest != null)
			{
				Module1.gmm(_Pdest, _Src);
			}
		}
		catch
		{
			delete(intPtr.ToPointer(), _Pdest);
			throw;
		}
	}

	/// <summary>
	/// Copies 4 bytes through int pointers; the bit pattern is the same as a uint copy. Nothing is
	/// written when _Pdest is null.
	/// </summary>
	internal unsafe static void AssignUint(we* _Alval, uint* _Pdest, uint* _Src)
	{
		IntPtr intPtr = new IntPtr((void*)_Pdest);
		try
		{
			if (_Pdest != null)
			{
				*(int*)_Pdest = *(int*)_Src;
			}
		}
		catch
		{
			delete(intPtr.ToPointer(), _Pdest);
			throw;
		}
	}

	internal unsafe static void ReleaseUintSlot(we* _Alval, uint* _Pdest)
	{
	}

	internal unsafe static void AssignPz(xb* _Alval, pz* _Pdest, pz* _Src)
	{
		IntPtr intPtr = new IntPtr((void*)_Pdest);
		try
		{
			if (_Pdest != null)
			{
				Module1.gsw(_Pdest, _Src);
			}
		}
		catch
		{
			delete(intPtr.ToPointer(), _Pdest);
			throw;
		}
	}

	internal unsafe static abi* CopyDmRangeToAbi(Opaque8ByteStruct04 _First, Opaque8ByteStruct04 _Last, abi* _Dest, xf* _Al)
	{
		_Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag;
		return Module1.guo(_First, _Last, _Dest, _Al, nonscalar_ptr_iterator_tag);
	}

	internal unsafe static void AssignUintAt(we* allocator, uint* _Ptr, uint* _Val)
	{
		IntPtr intPtr = new IntPtr((void*)_Ptr);
		try
		{
			if (_Ptr != null)
			{
				*(int*)_Ptr = *(int*)_Val;
			}
		}
		catch
		{
			delete(intPtr.ToPointer(), _Ptr);
			throw;
		}
	}

	internal unsafe static void ReleaseUintAt(we* allocator, uint* _Ptr)
	{
	}

	internal unsafe static void AssignPzAt(xb* allocator, pz* _Ptr, pz* _Val)
	{
		IntPtr intPtr = new IntPtr((void*)_Ptr);
		try
		{
			if (_Ptr != null)
			{
				Module1.gsw(_Ptr, _Val);
			}
		}
		catch
		{
			delete(intPtr.ToPointer(), _Ptr);
			throw;
		}
	}

	internal unsafe static uint* IdentityUintPtr(uint* _Arg)
	{
		return _Arg;
	}

	internal unsafe static VertexRep* IdentityVertexRepPtr(VertexRep* _Arg)
	{
		return _Arg;
	}

	internal unsafe static SnapRep* IdentitySnapRepPtr(SnapRep* _Arg)
	{
		return _Arg;
	}

	internal unsafe static pz* IdentityPzPtr(pz* _Arg)
	{
		return _Arg;
	}

	internal unsafe static point* IdentityPointPtr(point* _Arg)
	{
		return _Arg;
	}

	internal unsafe static _Nonscalar_ptr_iterator_tag DmPtrIteratorTag(Opaque8ByteStruct04* iterator, abi** pointer)
	{
		_Nonscalar_ptr_iterator_tag result;
		return result;
	}

	internal unsafe static void ConstructUint(uint* _Ptr, uint* _Val)
	{
		IntPtr intPtr = new IntPtr((void*)_Ptr);
		try
		{
			if (_Ptr != null)
			{
				*(int*)_Ptr = *(int*)_Val;
			}
		}
		catch
		{
			delete(intPtr.ToPointer(), _Ptr);
			throw;
		}
	}

	internal unsafe static void ReleaseUint(uint* _Ptr)
	{
	}

	internal unsafe static void ConstructPz(pz* _Ptr, pz* _Val)
	{
		IntPtr intPtr = new IntPtr((void*)_Ptr);
		try
		{
			if (_Ptr != null)
			{
				Module1.gsw(_Ptr, _Val);
			}
		}
		catch
		{
			delete(intPtr.ToPointer(), _Ptr);
			throw;
		}
	}

	internal unsafe static void AssignAbi(xf* _Alval, abi* _Pdest, abi* _Src)
	{
		IntPtr intPtr = new IntPtr((void*)_Pdest);
		try
		{
			if (_Pdest != null)
			{
				Module1.grv(_Pdest, _Src);
			}
		}
		catch
		{
			delete(intPtr.ToPointer(), _Pdest);
			throw;
		}
	}

	internal unsafe static void AssignAbiAt(xf* allocator, abi* _Ptr, abi* _Val)
	{
		IntPtr intPtr = new IntPtr((void*)_Ptr);
		try
		{
			if (_Ptr != null)
			{
				Module1.grv(_Ptr, _Val);
			}
		}
		catch
		{
			delete(intPtr.ToPointer(), _Ptr);
			throw;
		}
	}

	internal unsafe static abi* IdentityAbiPtr(abi* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ConstructAbi(abi* _Ptr, abi* _Val)
	{
		IntPtr intPtr = new IntPtr((void*)_Ptr);
		try
		{
			if (_Ptr != null)
			{
				Module1.grv(_Ptr, _Val);
			}
		}
		catch
		{
			delete(intPtr.ToPointer(), _Ptr);
			throw;
		}
	}

	/// <summary>
	/// Passes the window handle and port straight to SocketHelper.Initialise; SocketResize and
	/// SocketDestroy forward to SocketHelper in the same way.
	/// </summary>
	internal unsafe static void SocketInit(HWND__* hwnd, int nPort)
	{
		SocketHelper.Initialise(hwnd, nPort);
	}

	internal static void SocketResize(int cx, int cy)
	{
		SocketHelper.Resize(cx, cy);
	}

	internal static void SocketDestroy()
	{
		SocketHelper.Destroy();
	}

	/// <summary>
	/// Reinterprets the tw pointer as ade* and passes it to gvg.
	/// </summary>
	internal unsafe static void DisposeTrTw(tw* pointer)
	{
		Module1.gvg((ade*)pointer);
	}

	/// <summary>
	/// Reads the first 8 bytes at pointer as a Viewport address; DerefAdeViewport does the same for
	/// ade.
	/// </summary>
	internal unsafe static Viewport* DerefTwViewport(tw* pointer)
	{
		return (Viewport*)(*(long*)pointer);
	}

	internal unsafe static Viewport* DerefAdeViewport(ade* pointer)
	{
		return (Viewport*)(*(long*)pointer);
	}

	/// <summary>
	/// uint.MaxValue in __native_dllmain_reason means no reason has been recorded; any other value
	/// counts as set.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsDllMainReasonSet()
	{
		return Module1.__native_dllmain_reason != uint.MaxValue;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsDllProcessAttach()
	{
		// True only when the recorded reason is exactly 1; IsDllProcessDetach checks for 0.
		return Module1.__native_dllmain_reason == 1U;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsDllProcessDetach()
	{
		return Module1.__native_dllmain_reason == 0U;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsVcclritReasonSet()
	{
		return Module1.__native_vcclrit_reason != uint.MaxValue;
	}

	/// <summary>
	/// Returns true when any one of three conditions holds, not only when both reasons are at
	/// uint.MaxValue.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsLoaderStateUnset()
	{
		// Example: dllmain reason 1 with the vcclrit reason at uint.MaxValue gives false; dllmain
		// reason 2 gives true whatever the other field holds.
		return Module1.__native_dllmain_reason == uint.MaxValue || Module1.__native_vcclrit_reason != uint.MaxValue || (Module1.__native_dllmain_reason != 1U && Module1.__native_dllmain_reason != 0U);
	}

	/// <summary>
	/// Wraps both the primary exception and the later nested one in a single
	/// ModuleLoadExceptionHandlerException, so neither is lost.
	/// </summary>
	internal static void ThrowNestedLoadFailure(Exception innerException, Exception nestedException)
	{
		throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void ThrowModuleLoadError(string errorMessage)
	{
		throw new ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadError(string errorMessage, Exception innerException)
	{
		throw new ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// Adds the handler to ModuleUninitializer's shared instance; FailUnloadRegistration registers
	/// gwp through this method.
	/// </summary>
	internal static void RegisterUnloadHandler(EventHandler handler)
	{
		ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	[SecuritySafeCritical]
	internal unsafe static int KeepCookieAlive(void* cookie)
	{
		GC.KeepAlive(2147483647);
		return 0;
	}

	/// <summary>
	/// True when gvt() holds while etl is false, or when gvu() holds while eto is false and the
	/// native startup state still has its default value.
	/// </summary>
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsNativeStartupActive()
	{
		// The first operand is checked first, so when gvt() is true and etl is false, gvu() is
		// never called.
		return (Module1.gvt() && !Module1.etl) || (Module1.gvu() && !Module1.eto && Module1.__native_startup_state == default(__enative_startup_state));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsCleanupComplete()
	{
		return Module1.etn;
	}

	internal static void ClearPendingCount()
	{
		Module1.ProgressIndex = 0;
	}

	internal static void ClearPendingHandle()
	{
		Module1.ProgressCounter = 0;
	}

	internal static void ClearLoadFlag()
	{
		Module1.IsProgressActive = false;
	}

	internal static void ResetLoadProgress()
	{
		Module1.ProgressStateMain = default(Progress.State);
	}

	internal static void ResetInitProgress()
	{
		Module1.ProgressStateLast = default(Progress.State);
	}

	internal static void ResetUnloadProgress()
	{
		Module1.ProgressStateFinal = default(Progress.State);
	}

	internal static void ResetRegisterProgress()
	{
		Module1.ProgressStateBackup = default(Progress.State);
	}

	/// <summary>
	/// Passes a fixed message with the language support pointer, cast to blr*, to gww and then
	/// calls gvx; the message describes a failure while setting up the default appdomain.
	/// </summary>
	[SecurityCritical]
	internal unsafe static void FailDefaultAppDomainInit(LanguageSupport* languageSupport)
	{
		Module1.gww((blr*)languageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		Module1.gvx();
	}

	/// <summary>
	/// After passing the message to gww, this method still registers gwp as an unload handler.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FailUnloadRegistration(LanguageSupport* languageSupport)
	{
		Module1.gww((blr*)languageSupport, "The C++ module failed to load during registration for the unload events.\n");
		Module1.RegisterUnloadHandler(new EventHandler(Module1.gwp));
	}

	[SecurityCritical]
	internal static void RunAppExitCallback()
	{
		Module1._app_exit_callback();
	}

	/// <summary>
	/// Runs the exit callback first, then clears the startup flags.
	/// </summary>
	[SecurityCritical]
	internal unsafe static int OnProcessExit(void* cookie)
	{
		Module1._exit_callback();
		// etl is cleared on every call, so the first operand of IsNativeStartupActive can no
		// longer be true afterwards.
		Module1.etl = false;
		// _cexit runs and the startup state is reset only when etx is set; etx is then cleared, so
		// a repeated call skips this block.
		if (Module1.etx)
		{
			Module1._cexit();
			Module1.__native_startup_state = default(__enative_startup_state);
			Module1.etx = false;
		}
		// eto is cleared last, after any _cexit call, whichever branch was taken.
		Module1.eto = false;
		return 0;
	}
}
