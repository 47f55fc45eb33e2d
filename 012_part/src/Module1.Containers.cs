internal partial class Module1
{
	/// <summary>
	/// Reinterprets the kh pointer as an ael and hands it to fxl, so the object's layout must match
	/// what fxl expects.
	/// </summary>
	internal unsafe static void ReleaseAel(std.tr1.kh* self)
	{
		fxl((std.tr1.ael*)self);
	}

	/// <summary>
	/// Same pattern as ReleaseAel: the kl object is viewed as an aeu and passed to fxr.
	/// </summary>
	internal unsafe static void ReleaseAeu(std.tr1.kl* self)
	{
		fxr((std.tr1.aeu*)self);
	}

	internal static void NoOpFrg()
	{
	}

	/// <summary>
	/// Passes the 64-bit value stored at the start of self to hag, then zeroes that field.
	/// FreeBlockH, FreeBlockI and FreeBlockJ leave their field as it was.
	/// </summary>
	internal unsafe static void FreeLongHandleF(ATL.lf* self)
	{
		hag(*(long*)self);
		*(long*)self = 0L;
	}

	/// <summary>
	/// Same two steps as FreeLongHandleF, for the lg layout: pass the stored value to hag, then
	/// clear it to zero.
	/// </summary>
	internal unsafe static void FreeLongHandleG(ATL.lg* self)
	{
		hag(*(long*)self);
		*(long*)self = 0L;
	}

	/// <summary>
	/// Frees the block whose address AllocateBlockH stored in the first 8 bytes of self. The field
	/// itself is not cleared afterwards.
	/// </summary>
	internal unsafe static void FreeBlockH(ATL.lh* self)
	{
		free(*(long*)self);
	}

	internal unsafe static void FreeBlockI(ATL.li* self)
	{
		free(*(long*)self);
	}

	internal unsafe static void FreeBlockJ(ATL.lj* self)
	{
		free(*(long*)self);
	}

	/// <summary>
	/// Zeroes the first 8 bytes of self and returns the same pointer, so the call can sit inside a
	/// larger expression.
	/// </summary>
	internal unsafe static ATL.lk* ClearHandleK(ATL.lk* self)
	{
		*(long*)self = 0L;
		return self;
	}

	internal unsafe static ATL.lm* ClearHandleM(ATL.lm* self)
	{
		*(long*)self = 0L;
		return self;
	}

	/// <summary>
	/// Forwards to fru with the two bounds 0 and ulong.MaxValue, the smallest and largest values a
	/// ulong can hold.
	/// </summary>
	internal unsafe static std.ih* MakeFullRange(std.ih* self, std.ih* _Right)
	{
		return fru(self, _Right, 0uL, ulong.MaxValue);
	}

	/// <summary>
	/// Both arguments are returned or ignored untouched; the allocator's state is not read.
	/// </summary>
	internal unsafe static std.yp* ConstructWithAllocatorYp(std.yp* self, std.vi* _Al)
	{
		return self;
	}

	internal unsafe static void DestroyYp(std.yp* self)
	{
	}

	internal unsafe static std.vi* InitEmptyVi(std.vi* self)
	{
		return self;
	}

	/// <summary>
	/// Assignment copies nothing and returns self, so chained assignment still works; the many
	/// Assign* helpers below follow the same pattern.
	/// </summary>
	internal unsafe static std.vi* AssignVi(std.vi* self, std.vi* other)
	{
		return self;
	}

	internal unsafe static std.ys* ConstructWithAllocatorYs(std.ys* self, std.vk* _Al)
	{
		return self;
	}

	internal unsafe static void DestroyYs(std.ys* self)
	{
	}

	internal unsafe static std.vk* AssignVk(std.vk* self, std.vk* other)
	{
		return self;
	}

	/// <summary>
	/// Delegates the whole teardown of the nn object to fon.
	/// </summary>
	internal unsafe static void FinalizeNn(std.nn* self)
	{
		fon(self);
	}

	/// <summary>
	/// Reads the address held in the first 8 bytes of self and passes that address to delete, not
	/// the address of self.
	/// </summary>
	internal unsafe static void DeleteYt(std.yt* self)
	{
		delete(*(long*)self);
	}

	/// <summary>
	/// Reinterprets the node address as the address of a node-pointer slot, so callers can read or
	/// write the pointer stored at the node's start.
	/// </summary>
	internal unsafe static std.yu._Node** CastNodePtr(std.yu._Node* _Pnode)
	{
		return (std.yu._Node**)_Pnode;
	}

	internal unsafe static std.vm* InitVm(std.vm* self)
	{
		return self;
	}

	internal unsafe static std.vm* AssignVm(std.vm* self, std.vm* other)
	{
		return self;
	}

	/// <summary>
	/// The count is ignored: one delete releases the whole node no matter what value is passed.
	/// </summary>
	internal unsafe static void DeallocateNode(std.yv* self, std.yu._Node* _Ptr, ulong count)
	{
		delete(_Ptr);
	}

	internal unsafe static std.nw* ZeroNw(std.nw* self)
	{
		*(long*)self = 0L;
		return self;
	}

	internal unsafe static void NoOpJbRange(std.jb* self, Geometry.Coordinates* _First, Geometry.Coordinates* _Last)
	{
	}

	internal unsafe static void NoOpZa(std.Opaque32ByteStruct10* self)
	{
	}

	internal unsafe static std.vp* AssignVp(std.vp* self, std.vp* other)
	{
		return self;
	}

	/// <summary>
	/// The byte size is computed the same way as in AllocatePoints (n * 24), so n should be the
	/// count that was allocated. For example, n = 3 gives 72 bytes.
	/// </summary>
	internal unsafe static void DeallocatePoints(std.vp* self, Geometry.Coordinates* ptr, ulong n)
	{
		gye(ptr, n * 24uL);
	}

	/// <summary>
	/// Stores the raw element address in the iterator's only 8-byte field; the container argument
	/// is not used, so no bounds are tracked.
	/// </summary>
	internal unsafe static std.ci* InitIteratorAt(std.ci* self, Geometry.Coordinates* _Parg, std._Container_base0* _Pvector)
	{
		*(long*)self = (long)_Parg;
		return self;
	}

	/// <summary>
	/// Moves forward one Geometry.Coordinates element by adding its 24-byte stride to the stored
	/// address. For example, address 1000 becomes 1024.
	/// </summary>
	internal unsafe static std.ci* AdvanceIterator(std.ci* self)
	{
		*(long*)self += 24L;
		return self;
	}

	/// <summary>
	/// Two iterators are equal exactly when their stored addresses match, with no check that they
	/// belong to the same container.
	/// </summary>
	internal unsafe static bool IteratorEquals(std.ci* self, std.ci* _Right)
	{
		return *(long*)self == *(long*)_Right;
	}

	internal unsafe static void NoOpZb(std.Opaque32ByteStruct41* self)
	{
	}

	internal unsafe static std.vr* AssignVr(std.vr* self, std.vr* other)
	{
		return self;
	}

	/// <summary>
	/// Byte size is n * 32, matching AllocateJb, so pass the same n that was allocated.
	/// </summary>
	internal unsafe static void DeallocateJb(std.vr* self, std.jb* ptr, ulong n)
	{
		gye(ptr, n * 32uL);
	}

	/// <summary>
	/// Stores the jb element address directly; the container pointer is dropped.
	/// </summary>
	internal unsafe static std.Opaque8ByteStruct03* InitCgAt(std.Opaque8ByteStruct03* self, std.jb* _Parg, std._Container_base0* _Pvector)
	{
		*(long*)self = (long)_Parg;
		return self;
	}

	internal unsafe static bool CgEquals(std.Opaque8ByteStruct03* self, std.Opaque8ByteStruct03* _Right)
	{
		return *(long*)self == *(long*)_Right;
	}

	/// <summary>
	/// Writes double.MaxValue into the first 8 bytes of the Score, so any finite score compares
	/// lower than this one.
	/// </summary>
	internal unsafe static void SetMaxScore(Score* self)
	{
		*(double*)self = double.MaxValue;
	}

	internal unsafe static std.vu* AssignVu(std.vu* self, std.vu* other)
	{
		return self;
	}

	internal unsafe static std.vw* AssignVw(std.vw* self, std.vw* other)
	{
		return self;
	}

	internal unsafe static std.vy* AssignVy(std.vy* self, std.vy* other)
	{
		return self;
	}

	internal unsafe static std.wa* AssignWa(std.wa* self, std.wa* other)
	{
		return self;
	}

	internal unsafe static std.wc* AssignWc(std.wc* self, std.wc* other)
	{
		return self;
	}

	internal unsafe static std.we* AssignWe(std.we* self, std.we* other)
	{
		return self;
	}

	internal unsafe static void NoOpZm(std.Opaque32ByteStruct46* self)
	{
	}

	internal unsafe static std.wg* AssignWg(std.wg* self, std.wg* other)
	{
		return self;
	}

	internal unsafe static std.wj* AssignWj(std.wj* self, std.wj* other)
	{
		return self;
	}

	/// <summary>
	/// Copies the 8-byte value at the start of oy into the dg target and returns the target, which
	/// the caller must have allocated.
	/// </summary>
	internal unsafe static std.dg* CopyOyToDg(std.oy* self, std.dg* target)
	{
		*(long*)target = *(long*)self;
		return target;
	}

	internal unsafe static void NoOpOyRange(std.oy* self, int* _First, int* _Last)
	{
	}

	internal unsafe static void NoOpZr(std.Opaque32ByteStruct24* self)
	{
	}

	internal unsafe static std.wl* AssignWl(std.wl* self, std.wl* other)
	{
		return self;
	}

	/// <summary>
	/// Releases the int buffer with delete; the count is not used.
	/// </summary>
	internal unsafe static void DeallocateIntBuffer(std.wl* self, int* _Ptr, ulong count)
	{
		delete(_Ptr);
	}

	internal unsafe static std.wn* AssignWn(std.wn* self, std.wn* other)
	{
		return self;
	}

	internal unsafe static void NoOpZy(std.Opaque32ByteStruct02* self)
	{
	}

	internal unsafe static std.wp* InitWp(std.wp* self)
	{
		return self;
	}

	internal unsafe static std.wp* AssignWp(std.wp* self, std.wp* other)
	{
		return self;
	}

	internal unsafe static std.wr* AssignWr(std.wr* self, std.wr* other)
	{
		return self;
	}

	internal unsafe static std.wt* AssignWt(std.wt* self, std.wt* other)
	{
		return self;
	}

	internal unsafe static std.wv* AssignWv(std.wv* self, std.wv* other)
	{
		return self;
	}

	internal unsafe static void NoOpAbc(std.Opaque32ByteStruct13* self)
	{
	}

	internal unsafe static std.wx* AssignWx(std.wx* self, std.wx* other)
	{
		return self;
	}

	internal unsafe static void NoOpAbd(std.Opaque32ByteStruct12* self)
	{
	}

	internal unsafe static std.wz* AssignWz(std.wz* self, std.wz* other)
	{
		return self;
	}

	internal unsafe static void NoOpAbe(std.Opaque32ByteStruct44* self)
	{
	}

	internal unsafe static std.xb* AssignXb(std.xb* self, std.xb* other)
	{
		return self;
	}

	internal unsafe static std.xd* AssignXd(std.xd* self, std.xd* other)
	{
		return self;
	}

	internal unsafe static void NoOpAbj(std.Opaque32ByteStruct42* self)
	{
	}

	internal unsafe static std.xf* AssignXf(std.xf* self, std.xf* other)
	{
		return self;
	}

	internal unsafe static void DeallocateAbi(std.xf* self, std.abi* _Ptr, ulong count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Copies the first 8 bytes of the qa object into the dn target and returns that target.
	/// </summary>
	internal unsafe static std.dn* CopyQaToDn(std.qa* self, std.dn* target)
	{
		*(long*)target = *(long*)self;
		return target;
	}

	internal unsafe static void NoOpAbk(std.Opaque32ByteStruct04* self)
	{
	}

	internal unsafe static std.xh* AssignXh(std.xh* self, std.xh* other)
	{
		return self;
	}

	internal unsafe static std.xj* AssignXj(std.xj* self, std.xj* other)
	{
		return self;
	}

	internal unsafe static std.xl* AssignXl(std.xl* self, std.xl* other)
	{
		return self;
	}

	internal unsafe static std.xn* AssignXn(std.xn* self, std.xn* other)
	{
		return self;
	}

	internal unsafe static std.xp* AssignXp(std.xp* self, std.xp* other)
	{
		return self;
	}

	internal unsafe static std.xr* AssignXr(std.xr* self, std.xr* other)
	{
		return self;
	}

	internal unsafe static std.xt* AssignXt(std.xt* self, std.xt* other)
	{
		return self;
	}

	internal unsafe static std.xv* AssignXv(std.xv* self, std.xv* other)
	{
		return self;
	}

	internal unsafe static std.xx* AssignXx(std.xx* self, std.xx* other)
	{
		return self;
	}

	internal unsafe static std.xz* AssignXz(std.xz* self, std.xz* other)
	{
		return self;
	}

	internal unsafe static std.aeb* InitAeb(std.aeb* self)
	{
		return self;
	}

	/// <summary>
	/// Copies the first 8 bytes of ke into the dy target; DyEquals and AdvanceDy then work on that
	/// value as an address.
	/// </summary>
	internal unsafe static std.dy* CopyKeToDy(std.ke* self, std.dy* target)
	{
		*(long*)target = *(long*)self;
		return target;
	}

	internal unsafe static void NoOpAei(std.Opaque32ByteStruct35* self)
	{
	}

	internal unsafe static std.yc* AssignYc(std.yc* self, std.yc* other)
	{
		return self;
	}

	/// <summary>
	/// Records only the node address; the list argument is ignored. InitUsAtNode and InitAeeAtNode
	/// use the same one-field layout, which is what lets ResetDx treat a dx as a us.
	/// </summary>
	internal unsafe static std.dx* InitDxAtNode(std.dx* self, std.aeg._Node* _Pnode, std.aef* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal unsafe static bool DxEquals(std.dx* self, std.dx* _Right)
	{
		return *(long*)self == *(long*)_Right;
	}

	/// <summary>
	/// Reads the node address back out of the first 8 bytes of self, the inverse of InitUsAtNode.
	/// </summary>
	internal unsafe static std.aeg._Node* GetUsNode(std.us* self)
	{
		return (std.aeg._Node*)(*(long*)self);
	}

	internal unsafe static std.ye* AssignYe(std.ye* self, std.ye* other)
	{
		return self;
	}

	internal unsafe static std.yg* AssignYg(std.yg* self, std.yg* other)
	{
		return self;
	}

	internal unsafe static std.yi* AssignYi(std.yi* self, std.yi* other)
	{
		return self;
	}

	/// <summary>
	/// Returns the stored 8-byte value as a ki pointer, giving the element the dy currently refers
	/// to.
	/// </summary>
	internal unsafe static std.tr1.ki* GetKiPtr(std.dy* self)
	{
		return (std.tr1.ki*)(*(long*)self);
	}

	/// <summary>
	/// Allocates nBytes with malloc and stores the result in the first 8 bytes of self. FreeBlockH
	/// later frees that same address.
	/// </summary>
	internal unsafe static void AllocateBlockH(ATL.lh* self, ulong nBytes)
	{
		byte* result = (byte*)malloc(nBytes);
		// malloc signals failure with null, and that case is reported through ThrowOnHresult
		// before the field is written.
		bool flag = result == null;
		if (flag)
		{
			ThrowOnHresult(-2147024882);
		}
		*(long*)self = (long)result;
	}

	internal unsafe static void AllocateBlockI(ATL.li* self, ulong nBytes)
	{
		byte* result = (byte*)malloc(nBytes);
		bool flag = result == null;
		if (flag)
		{
			ThrowOnHresult(-2147024882);
		}
		*(long*)self = (long)result;
	}

	internal unsafe static void AllocateBlockJ(ATL.lj* self, ulong nBytes)
	{
		byte* result = (byte*)malloc(nBytes);
		bool flag = result == null;
		if (flag)
		{
			ThrowOnHresult(-2147024882);
		}
		*(long*)self = (long)result;
	}

	/// <summary>
	/// Returns the target unchanged; nothing from self is copied into it.
	/// </summary>
	internal unsafe static std.vi* CopyIhToVi(std.ih* self, std.vi* target)
	{
		return target;
	}

	internal unsafe static void DeallocateSbyte(std.vi* self, sbyte* _Ptr, ulong count)
	{
		delete(_Ptr);
	}

	internal unsafe static void DeallocateUshort(std.vk* self, ushort* _Ptr, ulong count)
	{
		delete(_Ptr);
	}

	internal unsafe static std.yu* ConstructYu(std.yu* self, std.vm* _Al)
	{
		return self;
	}

	internal unsafe static std.aff* ZeroAff(std.aff* self)
	{
		*(long*)self = 0L;
		return self;
	}

	/// <summary>
	/// Returns the fixed value 768614336404564650 no matter what self points to.
	/// </summary>
	internal unsafe static ulong MaxCountJb(std.jb* self)
	{
		return 768614336404564650uL;
	}

	/// <summary>
	/// Requests n * 24 bytes from gyd, one 24-byte Geometry.Coordinates per element. The product
	/// does not overflow as long as n stays within MaxCountVp.
	/// </summary>
	internal unsafe static Geometry.Coordinates* AllocatePoints(std.vp* self, ulong n, void* hint)
	{
		return (Geometry.Coordinates*)gyd(n * 24uL);
	}

	internal unsafe static void NoOpCi(std.ci* self, std.ci* other)
	{
	}

	/// <summary>
	/// 576460752303423487 is ulong.MaxValue / 32 rounded down.
	/// </summary>
	internal unsafe static ulong MaxCountOj(std.oj* self)
	{
		return 576460752303423487uL;
	}

	/// <summary>
	/// Requests n * 32 bytes, one 32-byte jb per element; for example, n = 4 asks for 128 bytes.
	/// </summary>
	internal unsafe static std.jb* AllocateJb(std.vr* self, ulong n, void* hint)
	{
		return (std.jb*)gyd(n * 32uL);
	}

	internal unsafe static void NoOpCg(std.Opaque8ByteStruct03* self, std.Opaque8ByteStruct03* other)
	{
	}

	internal unsafe static void DeallocateUint(std.we* self, uint* _Ptr, ulong count)
	{
		delete(_Ptr);
	}

	internal unsafe static void NoOpOvRange(std.ov* self, uint* _First, uint* _Last)
	{
	}

	/// <summary>
	/// 4611686018427387903 is ulong.MaxValue / 4, the largest count of 4-byte ints whose byte size
	/// still fits in a ulong.
	/// </summary>
	internal unsafe static ulong MaxCountOy(std.oy* self)
	{
		return 4611686018427387903uL;
	}

	internal unsafe static void NoOpPdRange(std.pd* self, CChuckStepDef* _First, CChuckStepDef* _Last)
	{
	}

	internal unsafe static void DeallocateStep(std.wp* self, CChuckStepDef* _Ptr, ulong count)
	{
		delete(_Ptr);
	}

	internal unsafe static std.ep* CopyPeToEp(std.pe* self, std.ep* target)
	{
		return target;
	}

	internal unsafe static std.zz* AssignZz(std.zz* self, std.zz* other)
	{
		return self;
	}

	internal unsafe static void DeallocateAfnNode(std.afm* self, std.afn._Node* _Ptr, ulong count)
	{
		delete(_Ptr);
	}

	internal unsafe static std.aam* AssignAam(std.aam* self, std.aam* other)
	{
		return self;
	}

	internal unsafe static std.aaq* AssignAaq(std.aaq* self, std.aaq* other)
	{
		return self;
	}

	internal unsafe static std.aav* AssignAav(std.aav* self, std.aav* other)
	{
		return self;
	}

	internal unsafe static void NoOpPvRange(std.pv* self, Rep.VertexRep* _First, Rep.VertexRep* _Last)
	{
	}

	internal unsafe static void DeallocateVertex(std.wx* self, Rep.VertexRep* _Ptr, ulong count)
	{
		delete(_Ptr);
	}

	internal unsafe static void DeallocateSnap(std.wz* self, Rep.SnapRep* _Ptr, ulong count)
	{
		delete(_Ptr);
	}

	internal unsafe static void DeallocatePz(std.xb* self, std.pz* _Ptr, ulong count)
	{
		delete(_Ptr);
	}

	internal unsafe static ulong MaxCountPz(std.pz* self)
	{
		return 576460752303423487uL;
	}

	internal unsafe static ulong MaxCountQa(std.qa* self)
	{
		return 329406144173384850uL;
	}

	internal unsafe static void DeallocateHit(std.xh* self, Qualalin.Hit* _Ptr, ulong count)
	{
		delete(_Ptr);
	}

	internal unsafe static std.aeb* AssignAeb(std.aeb* self, std.aeb* other)
	{
		return self;
	}

	internal unsafe static void DeallocateAegNode(std.ahm* self, std.aeg._Node* _Ptr, ulong count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// 1152921504606846975 is ulong.MaxValue / 16, which matches the 16-byte step AdvanceDy uses
	/// for ki elements.
	/// </summary>
	internal unsafe static ulong MaxCountKe(std.ke* self)
	{
		return 1152921504606846975uL;
	}

	internal unsafe static void DeallocateKi(std.yc* self, std.tr1.ki* _Ptr, ulong count)
	{
		delete(_Ptr);
	}

	internal unsafe static std.us* InitUsAtNode(std.us* self, std.aeg._Node* _Pnode, std.aef* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Stores the int element address as the iterator's only field; the container argument plays no
	/// part.
	/// </summary>
	internal unsafe static std.dg* InitDgAt(std.dg* self, int* _Parg, std._Container_base0* _Pvector)
	{
		*(long*)self = (long)_Parg;
		return self;
	}

	/// <summary>
	/// Inequality is the plain negation of comparing the two stored addresses, consistent with
	/// DmEquals.
	/// </summary>
	internal unsafe static bool DmNotEquals(std.Opaque8ByteStruct04* self, std.Opaque8ByteStruct04* _Right)
	{
		return *(long*)self != *(long*)_Right;
	}

	internal unsafe static std.dn* InitDnAt(std.dn* self, Qualalin.Hit* _Parg, std._Container_base0* _Pvector)
	{
		*(long*)self = (long)_Parg;
		return self;
	}

	internal unsafe static std.aee* InitAeeAtNode(std.aee* self, std.aeg._Node* _Pnode, std.aef* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal unsafe static std.dy* InitDyAt(std.dy* self, std.tr1.ki* _Parg, std._Container_base0* _Pvector)
	{
		*(long*)self = (long)_Parg;
		return self;
	}

	internal unsafe static bool DyNotEquals(std.dy* self, std.dy* _Right)
	{
		return *(long*)self != *(long*)_Right;
	}

	/// <summary>
	/// Copies the pointer that _t points to into self, not the address of _t itself.
	/// </summary>
	internal unsafe static ATL.lc.ld* AssignLd(ATL.lc.ld* self, sbyte** _t)
	{
		*(long*)self = *(long*)_t;
		return self;
	}

	internal unsafe static ATL.lc.le* AssignLe(ATL.lc.le* self, ushort** _t)
	{
		*(long*)self = *(long*)_t;
		return self;
	}

	/// <summary>
	/// Returns ulong.MaxValue - 1 for every ih.
	/// </summary>
	internal unsafe static ulong MaxCountIh(std.ih* self)
	{
		return 18446744073709551614uL;
	}

	internal unsafe static ulong MaxCountIp(std.ip* self)
	{
		return 9223372036854775806uL;
	}

	/// <summary>
	/// 768614336404564650 is ulong.MaxValue / 24, so AllocatePoints' n * 24 cannot overflow for any
	/// n up to this limit.
	/// </summary>
	internal unsafe static ulong MaxCountVp(std.vp* self)
	{
		return 768614336404564650uL;
	}

	/// <summary>
	/// ulong.MaxValue / 32 rounded down, which bounds AllocateJb's n * 32 in the same way.
	/// </summary>
	internal unsafe static ulong MaxCountVr(std.vr* self)
	{
		return 576460752303423487uL;
	}

	internal unsafe static ulong MaxCountOv(std.ov* self)
	{
		return 4611686018427387903uL;
	}

	internal unsafe static ulong MaxCountWl(std.wl* self)
	{
		return 4611686018427387903uL;
	}

	internal unsafe static std.afn._Node** CastAfnNode(std.afn._Node* _Pnode)
	{
		return (std.afn._Node**)_Pnode;
	}

	/// <summary>
	/// Returns self without reading the ep value or the allocator.
	/// </summary>
	internal unsafe static std.afn* InitAfnFromEp(std.afn* self, std.ep* _Parg, std.zz* _Al)
	{
		return self;
	}

	internal unsafe static ulong MaxCountXf(std.xf* self)
	{
		return 576460752303423487uL;
	}

	internal unsafe static ulong MaxCountXh(std.xh* self)
	{
		return 329406144173384850uL;
	}

	internal unsafe static std.aeg._Node** CastAegNode(std.aeg._Node* _Pnode)
	{
		return (std.aeg._Node**)_Pnode;
	}

	internal unsafe static std.aeg* InitAegFromEu(std.aeg* self, std.eu* _Parg, std.aeb* _Al)
	{
		return self;
	}

	internal unsafe static ulong MaxCountYc(std.yc* self)
	{
		return 1152921504606846975uL;
	}

	internal unsafe static bool DgNotEquals(std.dg* self, std.dg* _Right)
	{
		return *(long*)self != *(long*)_Right;
	}

	internal unsafe static std.Opaque8ByteStruct04* InitDmAt(std.Opaque8ByteStruct04* self, std.abi* _Parg, std._Container_base0* _Pvector)
	{
		*(long*)self = (long)_Parg;
		return self;
	}

	internal unsafe static bool DmEquals(std.Opaque8ByteStruct04* self, std.Opaque8ByteStruct04* _Right)
	{
		return *(long*)self == *(long*)_Right;
	}

	internal unsafe static bool DyEquals(std.dy* self, std.dy* _Right)
	{
		return *(long*)self == *(long*)_Right;
	}

	internal unsafe static std.ef* InitEfAtNode(std.ef* self, std.afn._Node* _Pnode, std.aac* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal unsafe static bool EfEquals(std.ef* self, std.ef* _Right)
	{
		return *(long*)self == *(long*)_Right;
	}

	internal unsafe static bool EfNotEquals(std.ef* self, std.ef* _Right)
	{
		return *(long*)self != *(long*)_Right;
	}

	/// <summary>
	/// Each sbyte is one byte, so this limit is ulong.MaxValue itself.
	/// </summary>
	internal unsafe static ulong MaxCountVi(std.vi* self)
	{
		return 18446744073709551615uL;
	}

	/// <summary>
	/// ulong.MaxValue / 2, the limit for 2-byte ushort elements.
	/// </summary>
	internal unsafe static ulong MaxCountVk(std.vk* self)
	{
		return 9223372036854775807uL;
	}

	internal unsafe static ulong MaxCountWe(std.we* self)
	{
		return 4611686018427387903uL;
	}

	internal unsafe static std.aih* InitAih(std.aih* self, std.ep _Parg)
	{
		return self;
	}

	internal unsafe static std.aio* InitAio(std.aio* self, std.eu _Parg)
	{
		return self;
	}

	/// <summary>
	/// A dx and a us both hold just the node address in their first 8 bytes, which is why the cast
	/// to us before calling gdt is valid.
	/// </summary>
	internal unsafe static std.dx* ResetDx(std.dx* self)
	{
		gdt((std.us*)self);
		return self;
	}

	internal unsafe static bool DgEquals(std.dg* self, std.dg* _Right)
	{
		return *(long*)self == *(long*)_Right;
	}

	internal unsafe static void NoOpDm(std.Opaque8ByteStruct04* self, std.Opaque8ByteStruct04* other)
	{
	}

	internal unsafe static void NoOpDy(std.dy* self, std.dy* other)
	{
	}

	/// <summary>
	/// Same idea as ResetDx: ef shares the one-field node layout of aiq, so it is passed to gdv as
	/// an aiq.
	/// </summary>
	internal unsafe static std.ef* ResetEf(std.ef* self)
	{
		gdv((std.aiq*)self);
		return self;
	}

	internal unsafe static std.aiq* InitAiqAtNode(std.aiq* self, std.afn._Node* _Pnode, std.aac* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Returns the afn node address kept in the first 8 bytes of the aiq.
	/// </summary>
	internal unsafe static std.afn._Node* GetAiqNode(std.aiq* self)
	{
		return (std.afn._Node*)(*(long*)self);
	}

	internal unsafe static bool EoNotEquals(std.Opaque8ByteStruct08* self, std.Opaque8ByteStruct08* _Right)
	{
		return *(long*)self != *(long*)_Right;
	}

	internal unsafe static void NoOpDg(std.dg* self, std.dg* other)
	{
	}

	/// <summary>
	/// Stores the uint element address in the iterator; the vector pointer is not used.
	/// </summary>
	internal unsafe static std.Opaque8ByteStruct08* InitEoAt(std.Opaque8ByteStruct08* self, uint* _Parg, std._Container_base0* _Pvector)
	{
		*(long*)self = (long)_Parg;
		return self;
	}

	internal unsafe static bool EoEquals(std.Opaque8ByteStruct08* self, std.Opaque8ByteStruct08* _Right)
	{
		return *(long*)self == *(long*)_Right;
	}

	/// <summary>
	/// Advances one 16-byte element; for example, address 2000 becomes 2016.
	/// </summary>
	internal unsafe static std.dy* AdvanceDy(std.dy* self)
	{
		*(long*)self += 16L;
		return self;
	}

	internal unsafe static void NoOpEo(std.Opaque8ByteStruct08* self, std.Opaque8ByteStruct08* other)
	{
	}

	/// <summary>
	/// Adds without wrapping. Overflow is detected before adding by checking whether tRight exceeds
	/// the headroom ulong.MaxValue - tLeft.
	/// </summary>
	internal unsafe static int TryAddUlong(ulong* ptResult, ulong tLeft, ulong tRight)
	{
		bool flag = 18446744073709551615uL - tLeft < tRight;
		int result;
		// Example: tLeft = ulong.MaxValue - 1 and tRight = 2 leave a headroom of 1, which is less
		// than 2, so the error code is returned and *ptResult is left unwritten.
		if (flag)
		{
			result = -2147024362;
		}
		else
		{
			*(long*)ptResult = (long)(tLeft + tRight);
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Multiplies without wrapping; on success it writes *ptResult and returns 0, otherwise it
	/// returns the same error code TryAddUlong uses.
	/// </summary>
	internal unsafe static int TryMultiplyUlong(ulong* ptResult, ulong tLeft, ulong tRight)
	{
		// A zero left operand always gives 0, and testing it first avoids dividing by zero in the
		// overflow check below.
		bool flag = tLeft == 0uL;
		int result;
		if (flag)
		{
			*(long*)ptResult = 0L;
			result = 0;
		}
		else
		{
			// Example: tLeft = 2^32 and tRight = 2^32. ulong.MaxValue / 2^32 is 2^32 - 1, which is
			// below tRight, so the product would not fit.
			bool flag2 = 18446744073709551615uL / tLeft < tRight;
			if (flag2)
			{
				result = -2147024362;
			}
			else
			{
				*(long*)ptResult = (long)(tLeft * tRight);
				result = 0;
			}
		}
		return result;
	}

	/// <summary>
	/// Throwing counterpart of TryAddUlong. It uses the same headroom test, but with &gt;= so that
	/// an exact fit is accepted.
	/// </summary>
	internal static ulong CheckedAdd(ulong tLeft, ulong tRight)
	{
		bool flag = 18446744073709551615uL - tLeft >= tRight;
		ulong result;
		if (flag)
		{
			result = tLeft + tRight;
		}
		else
		{
			ThrowOnHresult(-2147024362);
			result = 0uL;
		}
		return result;
	}

	/// <summary>
	/// Throwing counterpart of TryMultiplyUlong. A zero operand returns 0 before the division-based
	/// check runs.
	/// </summary>
	internal static ulong CheckedMultiply(ulong tLeft, ulong tRight)
	{
		bool flag = tLeft == 0uL;
		ulong result;
		if (flag)
		{
			result = 0uL;
		}
		else
		{
			bool flag2 = 18446744073709551615uL / tLeft >= tRight;
			if (flag2)
			{
				result = tLeft * tRight;
			}
			else
			{
				ThrowOnHresult(-2147024362);
				result = 0uL;
			}
		}
		return result;
	}

	internal unsafe static std.vi* IdentityVi(std.vi* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.ih* IdentityIh(std.ih* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void NoOpVpPoint(std.vp* _Alval, Geometry.Coordinates* _Pdest)
	{
	}

	/// <summary>
	/// Writes *_Src into *_Pdest only when _Pdest is non-null. If that write throws, it calls
	/// delete on _Pdest and rethrows, so the caller still sees the exception.
	/// </summary>
	internal unsafe static void ConstructIntChecked(std.wl* _Alval, int* _Pdest, int* _Src)
	{
		try
		{
			bool flag = _Pdest == null;
			if (!flag)
			{
				*_Pdest = *_Src;
			}
		}
		catch
		{
			delete(_Pdest, _Pdest);
			throw;
		}
	}

	/// <summary>
	/// Copies the ki from _Src into _Pdest through gmg. Unlike ConstructIntChecked, there is no
	/// null test and no catch block.
	/// </summary>
	internal unsafe static void ConstructKi(std.yc* _Alval, std.tr1.ki* _Pdest, std.tr1.ki* _Src)
	{
		gmg(_Pdest, _Src);
	}

	/// <summary>
	/// Returns p as the storage address; the size argument is not used, so the storage must already
	/// exist at p.
	/// </summary>
	internal unsafe static void* CastSbytePtr(ulong size, sbyte** p)
	{
		return p;
	}

	internal unsafe static void NoOpSbyte(void* pointer, sbyte** place)
	{
	}

	internal unsafe static void* CastUshortPtr(ulong size, ushort** p)
	{
		return p;
	}

	internal unsafe static void NoOpUshort(void* pointer, ushort** place)
	{
	}

	/// <summary>
	/// Returns false for any pair of arguments without reading them; ReturnTrue is its always-true
	/// counterpart.
	/// </summary>
	internal unsafe static bool VecNeverEqual(std.vi* _Left, std.vi* _Right)
	{
		return false;
	}

	internal unsafe static void NoOpPointRange(Geometry.Coordinates* _First, Geometry.Coordinates* _Last, std.vp* _Al)
	{
	}

	internal unsafe static void NoOpIntRange(int* _First, int* _Last, std.wl* _Al)
	{
	}

	internal unsafe static std.yv* ReturnYv(std.yv* self, std.vm* allocator)
	{
		return self;
	}

	internal unsafe static void NoOpUintRange(uint* _First, uint* _Last, std.we* _Al)
	{
	}

	internal unsafe static void NoOpStepRange(CChuckStepDef* _First, CChuckStepDef* _Last, std.wp* _Al)
	{
	}

	internal unsafe static void NoOpVertexRange(Rep.VertexRep* _First, Rep.VertexRep* _Last, std.wx* _Al)
	{
	}

	/// <summary>
	/// The temporary holds *_Left, because the second line overwrites it before *_Right receives
	/// the old value.
	/// </summary>
	internal unsafe static void SwapSbyte(sbyte* _Left, sbyte* _Right)
	{
		sbyte temp = *_Left;
		*_Left = *_Right;
		*_Right = temp;
	}

	internal unsafe static short* IdentityShortPtr(short* _Val)
	{
		return _Val;
	}

	internal unsafe static void NoOpZzShort(std.zz* _Alval, short* _Pdest)
	{
	}

	internal unsafe static std.afm* ReturnAfm(std.afm* self, std.zz* allocator)
	{
		return self;
	}

	internal unsafe static std.ut* IdentityUt(std.ut* _Val)
	{
		return _Val;
	}

	internal unsafe static std.ahm* ReturnAhm(std.ahm* self, std.aeb* allocator)
	{
		return self;
	}

	internal unsafe static void ReleaseTabInfo(CBCGPRestoredTabInfo* self)
	{
		gys((ATL.AtlStringBuffer*)self);
	}

	internal unsafe static void NoOpVpPtr(std.vp* self, Geometry.Coordinates* ptr)
	{
	}

	/// <summary>
	/// Builds the jb at ptr from val through gmm, but skips a null ptr. On an exception it calls
	/// delete on ptr and rethrows.
	/// </summary>
	internal unsafe static void ConstructJbChecked(std.vr* self, std.jb* ptr, std.jb* val)
	{
		try
		{
			bool flag = ptr == null;
			if (!flag)
			{
				gmm(ptr, val);
			}
		}
		catch
		{
			delete(ptr, ptr);
			throw;
		}
	}

	internal unsafe static std.zh* AssignZh(std.zh* self, std.zh* other)
	{
		return self;
	}

	/// <summary>
	/// Same null-guarded copy and cleanup-then-rethrow as ConstructIntChecked, for a wl-owned int
	/// slot.
	/// </summary>
	internal unsafe static void ConstructIntAt(std.wl* self, int* _Ptr, int* _Val)
	{
		try
		{
			bool flag = _Ptr == null;
			if (!flag)
			{
				*_Ptr = *_Val;
			}
		}
		catch
		{
			delete(_Ptr, _Ptr);
			throw;
		}
	}

	internal unsafe static void NoOpZzPtr(std.zz* self, short* _Ptr)
	{
	}

	internal unsafe static void ConstructKiAt(std.yc* self, std.tr1.ki* _Ptr, std.tr1.ki* _Val)
	{
		gmg(_Ptr, _Val);
	}

	internal unsafe static std.ih* IdentityIhArg(std.ih* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The tag carries no data; only its type is used, to choose a code path.
	/// </summary>
	internal unsafe static std._Nonscalar_ptr_iterator_tag IteratorTagPoint(Geometry.Coordinates* first, Geometry.Coordinates* last)
	{
		std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
		return result;
	}

	internal unsafe static Geometry.Coordinates* IdentityPoint(Geometry.Coordinates* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std._Nonscalar_ptr_iterator_tag IteratorTagJb(std.jb* first, std.jb* last)
	{
		std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Passes a default non-scalar tag to gos along with the range, destination and allocator, and
	/// returns the pointer gos produces.
	/// </summary>
	internal unsafe static int* CopyDgToInt(std.dg _First, std.dg _Last, int* _Dest, std.wl* _Al)
	{
		std._Nonscalar_ptr_iterator_tag _Tag = default(std._Nonscalar_ptr_iterator_tag);
		return gos(_First, _Last, _Dest, _Al, _Tag);
	}

	/// <summary>
	/// Returns the scalar tag for int ranges, while the struct element types get the non-scalar
	/// tag.
	/// </summary>
	internal unsafe static std._Scalar_ptr_iterator_tag ScalarTagInt(int* first, int* last)
	{
		std._Scalar_ptr_iterator_tag result = default(std._Scalar_ptr_iterator_tag);
		return result;
	}

	internal unsafe static int* IdentityIntPtr(int* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std._Nonscalar_ptr_iterator_tag IteratorTagAbi(std.abi* first, std.abi* last)
	{
		std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Same shape as CopyDgToInt, for Hit elements through gou; it returns gou's result as is.
	/// </summary>
	internal unsafe static Qualalin.Hit* CopyDnToHit(std.dn _First, std.dn _Last, Qualalin.Hit* _Dest, std.xh* _Al)
	{
		std._Nonscalar_ptr_iterator_tag _Tag = default(std._Nonscalar_ptr_iterator_tag);
		return gou(_First, _Last, _Dest, _Al, _Tag);
	}

	internal unsafe static std.tr1.ki* IdentityKi(std.tr1.ki* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Answers true for any pair, never comparing the two vi objects.
	/// </summary>
	internal unsafe static bool ReturnTrue(std.vi* self, std.vi* other)
	{
		return true;
	}

	internal unsafe static void NoOpPointRangeTagged(Geometry.Coordinates* _First, Geometry.Coordinates* _Last, std.vp* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
	}
}
