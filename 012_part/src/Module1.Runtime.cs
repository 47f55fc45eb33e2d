/*
 * Static helpers on the partial class Module1 that map C runtime, Win32, COM, ATL, MFC and
 * standard-library operations onto plain calls, mostly on unmanaged pointers. Many forward to a
 * single native call, read or write the first pointer-sized field of a wrapper struct, or turn a
 * status into an exception or an HRESULT. Several groups share a rule: Win32 error codes become
 * HRESULTs through one bit mapping, CRT copy results go through one status-to-exception switch,
 * and 32-bit size products are checked in 64 bits before any allocation. Holder structs are
 * handled as one 8-byte slot that Reset zeroes, Attach sets and Detach hands back after zeroing.
 * The entry point mymain wraps the native startup in COM initialization, and a final group applies
 * UI theme, style, tab and config settings.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// The size argument is ignored; the caller's storage is returned unchanged, so construction
	/// happens in place at _Where.
	/// </summary>
	internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where)
	{
		return _Where;
	}

	internal static unsafe void delete(void* e, void* h)
	{
	}

	internal static unsafe sbyte* strrchr(sbyte* _Str, int _Ch)
	{
		// Forwards to lum with the same arguments and returns its result unchanged.
		return Module1.lum(_Str, _Ch);
	}

	internal static int HRESULT_FROM_WIN32(uint x)
	{
		uint result;
		// Zero and any value with the high bit set (negative as int) pass through unchanged; only
		// positive codes are mapped.
		if ((int)x <= 0)
		{
			result = x;
		}
		else
		{
			// Keeps the low 16 bits and ORs in 0x80070000, so x = 5 gives 0x80070005; bits 16 to
			// 30 of x are dropped.
			result = ((x & 65535u) | 2147942400u);
		}
		return (int)result;
	}

	internal static unsafe int _tcsncpy_s(sbyte* _Destination, ulong _Destination_size_chars, sbyte* _Source, ulong _Count)
	{
		// Maps the generic-text copy to the multibyte byte-count copy, so lengths are in bytes,
		// not characters.
		return Module1._mbsnbcpy_s((byte*)_Destination, _Destination_size_chars, (byte*)_Source, _Count);
	}

	internal static unsafe sbyte* _tcsstr(sbyte* _s1, sbyte* _s2)
	{
		// The multibyte search steps over whole characters, so a match never starts on a trail
		// byte.
		return (sbyte*)Module1._mbsstr((byte*)_s1, (byte*)_s2);
	}

	internal static unsafe sbyte* FindSubstring(sbyte* _S, sbyte* _P)
	{
		return (sbyte*)Module1._mbsstr((byte*)_S, (byte*)_P);
	}

	internal static int AfxCrtErrorCheck(int error)
	{
		// Status switch shared by the checked copy helpers: 0 and 80 are returned as they are, 12
		// raises a memory exception, every other value raises an invalid-argument exception.
		switch (error)
		{
		case 0:
		case 80:
			return error;
		case 12:
			Module1.AfxThrowMemoryException();
			return error;
		case 22:
		case 34:
			// 22 and 34 leave the switch and reach the same invalid-argument throw as the default
			// branch.
			break;
		default:
			Module1.AfxThrowInvalidArgException();
			return error;
		}
		Module1.AfxThrowInvalidArgException();
		return error;
	}

	internal static unsafe int TryMultiplyInt(int* piResult, int iLeft, int iRight)
	{
		// The product is formed in 64 bits, so it cannot overflow before the range check.
		long num = (long)iLeft * (long)iRight;
		int result;
		// Adding 2^31 shifts the int range onto 0..2^32-1 so one unsigned compare tests both ends;
		// 65536 * 32768 = 2^31 fails, while -65536 * 32768 = -2^31 maps to 0 and fits.
		if ((ulong)(num + 2147483648L) <= 4294967295uL)
		{
			int num2 = (int)num;
			*piResult = num2;
			result = 0;
		}
		else
		{
			// On overflow *piResult is left untouched and a failure HRESULT is returned instead of
			// 0.
			result = -2147024362;
		}
		return result;
	}

	internal static unsafe int TryMultiplyUInt(uint* piResult, uint iLeft, uint iRight)
	{
		ulong num = (ulong)iLeft * (ulong)iRight;
		int result;
		// Any product above 2^32-1 fails; for example 65536 * 65536 = 2^32 does not fit.
		if (num <= 4294967295uL)
		{
			uint num2 = (uint)num;
			*piResult = num2;
			result = 0;
		}
		else
		{
			result = -2147024362;
		}
		return result;
	}

	internal static unsafe void* AllocArray(uint nCount, uint nSize)
	{
		ulong num = (ulong)nCount * (ulong)nSize;
		uint nBytes;
		// The count times size check stops a wrapped 32-bit byte count from reaching the
		// allocator; 65536 elements of 65536 bytes return null and allocate nothing.
		if (num <= 4294967295uL)
		{
			nBytes = (uint)num;
		}
		else
		{
			void* result = null;
			return result;
		}
		return (void*)Module1.CoTaskMemAlloc(nBytes);
	}

	internal static unsafe void* ReallocArray(void* pvMemory, uint nCount, uint nSize)
	{
		ulong num = (ulong)nCount * (ulong)nSize;
		uint nBytes;
		if (num <= 4294967295uL)
		{
			nBytes = (uint)num;
		}
		else
		{
			void* result = null;
			return result;
		}
		// The same overflow check as AllocArray applies; on overflow null is returned and pvMemory
		// is neither freed nor resized.
		return (void*)Module1.CoTaskMemRealloc(pvMemory, nBytes);
	}

	internal static unsafe void* AllocBytes(ulong nBytes)
	{
		return (void*)Module1.malloc(nBytes);
	}

	internal static unsafe void FreeBytes(void* p)
	{
		Module1.free(p);
	}

	internal static uint GetFormatVersion()
	{
		// The version number is fixed at 3.
		return 3u;
	}

	internal static unsafe int ocslen(ushort* x)
	{
		return Module1.lstrlenW(x);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CopyWideString(ushort* dest, ulong maxSize, ushort* src)
	{
		// lstrlenW counts UTF-16 units without the terminator, so the copy below adds one unit for
		// it.
		int num = Module1.lstrlenW(src);
		// Sizes are in bytes: "abc" copies (3 + 1) * 2 = 8 bytes into a buffer of maxSize * 2
		// bytes, and the result is true only when memcpy_s returns 0.
		return Module1.memcpy_s((void*)dest, maxSize * 2uL, (void*)src, ((ulong)num + 1uL) * 2uL) == 0;
	}

	internal static unsafe void RaiseSehException(uint dwExceptionCode, uint dwExceptionFlags)
	{
		// No exception arguments are passed: the count is 0 and the argument array is null.
		Module1.RaiseException(dwExceptionCode, dwExceptionFlags, 0u, (uint*)null);
	}

	internal static void ThrowOnHresult(int hr)
	{
		// Only this one HRESULT is routed to the memory exception; any other value goes to
		// AfxThrowOleException.
		if (hr == -2147024882)
		{
			Module1.AfxThrowMemoryException();
		}
		Module1.AfxThrowOleException(hr);
	}

	internal static unsafe ushort* wmemmove(ushort* _S1, ushort* _S2, ulong _N)
	{
		// _N counts wide characters, so it is doubled to get bytes; memmove allows the ranges to
		// overlap.
		return (ushort*)Module1.memmove((void*)_S1, (void*)_S2, _N * 2uL);
	}

	internal static unsafe void CopyMemoryChecked(void* _S1, ulong _S1max, void* _S2, ulong _N)
	{
		// Uses the same status mapping as AfxCrtErrorCheck but returns nothing, so callers only
		// see success or an exception.
		int num = Module1.memcpy_s(_S1, _S1max, _S2, _N);
		switch (num)
		{
		case 0:
		case 80:
			return;
		case 12:
			Module1.AfxThrowMemoryException();
			return;
		case 22:
		case 34:
			break;
		default:
			Module1.AfxThrowInvalidArgException();
			return;
		}
		Module1.AfxThrowInvalidArgException();
	}

	internal static unsafe void CopyStringChecked(sbyte* _S1, ulong _S1max, sbyte* _S2)
	{
		// Same status mapping as AfxCrtErrorCheck; a return of 80 is also treated as success.
		int num = Module1.strcpy_s(_S1, _S1max, _S2);
		switch (num)
		{
		case 0:
		case 80:
			return;
		case 12:
			Module1.AfxThrowMemoryException();
			return;
		case 22:
		case 34:
			break;
		default:
			Module1.AfxThrowInvalidArgException();
			return;
		}
		Module1.AfxThrowInvalidArgException();
	}

	internal static unsafe int CopyWideCharsChecked(ushort* _Dest, ulong _SizeInChars, ushort* _Source, ulong _Count)
	{
		// Returns the raw status after mapping, so callers can still tell 0 apart from 80.
		int num = Module1.wcsncpy_s(_Dest, _SizeInChars, _Source, _Count);
		switch (num)
		{
		case 0:
		case 80:
			return num;
		case 12:
			Module1.AfxThrowMemoryException();
			return num;
		case 22:
		case 34:
			break;
		default:
			Module1.AfxThrowInvalidArgException();
			return num;
		}
		Module1.AfxThrowInvalidArgException();
		return num;
	}

	internal static unsafe int CopyMbsBytesChecked(sbyte* _Dest, ulong _SizeInChars, sbyte* _Source, ulong _Count)
	{
		// Byte-count multibyte copy under the same status mapping; the count is in bytes.
		int num = Module1._mbsnbcpy_s((byte*)_Dest, _SizeInChars, (byte*)_Source, _Count);
		switch (num)
		{
		case 0:
		case 80:
			return num;
		case 12:
			Module1.AfxThrowMemoryException();
			return num;
		case 22:
		case 34:
			break;
		default:
			Module1.AfxThrowInvalidArgException();
			return num;
		}
		Module1.AfxThrowInvalidArgException();
		return num;
	}

	internal static unsafe void AppendStringChecked(sbyte* _Dst, ulong _SizeInChars, sbyte* _Src)
	{
		// Appends under the same status mapping as the other checked string helpers.
		int num = Module1.strcat_s(_Dst, _SizeInChars, _Src);
		switch (num)
		{
		case 0:
		case 80:
			return;
		case 12:
			Module1.AfxThrowMemoryException();
			return;
		case 22:
		case 34:
			break;
		default:
			Module1.AfxThrowInvalidArgException();
			return;
		}
		Module1.AfxThrowInvalidArgException();
	}

	internal static unsafe void ClearCriticalSection(ATL.CComCriticalSection* e)
	{
	}

	internal static unsafe int EnterSection(ATL.CComCriticalSection* e)
	{
		// The cast treats the start of the wrapper as the critical section itself; the result is
		// always 0.
		Module1.EnterCriticalSection((_RTL_CRITICAL_SECTION*)e);
		return 0;
	}

	internal static unsafe int LeaveSection(ATL.CComCriticalSection* e)
	{
		Module1.LeaveCriticalSection((_RTL_CRITICAL_SECTION*)e);
		return 0;
	}

	internal static unsafe int InitSection(ATL.CComCriticalSection* e)
	{
		int result = 0;
		// A spin count of 0 is requested; a zero return means failure, and the thread's last error
		// is read right away.
		if (Module1.InitializeCriticalSectionAndSpinCount((_RTL_CRITICAL_SECTION*)e, 0u) == 0)
		{
			uint num = Module1.GetLastError();
			uint num2;
			if ((int)num <= 0)
			{
				num2 = num;
			}
			else
			{
				// Same Win32-to-HRESULT mapping as HRESULT_FROM_WIN32, so a failure code becomes
				// 0x8007xxxx and success stays 0.
				num2 = ((num & 65535u) | 2147942400u);
			}
			result = (int)num2;
		}
		return result;
	}

	internal static unsafe int DeleteSection(ATL.CComCriticalSection* e)
	{
		Module1.DeleteCriticalSection((_RTL_CRITICAL_SECTION*)e);
		return 0;
	}

	internal static unsafe int EnterSafeSection(ATL.CComSafeDeleteCriticalSection* e)
	{
		Module1.EnterCriticalSection((_RTL_CRITICAL_SECTION*)e);
		return 0;
	}

	internal static int GetLastHResult()
	{
		// Must be called before any other API call that could overwrite the thread's last error.
		uint num = Module1.GetLastError();
		uint result;
		if ((int)num <= 0)
		{
			result = num;
		}
		else
		{
			result = ((num & 65535u) | 2147942400u);
		}
		return (int)result;
	}

	internal static int ToHResult(uint nError)
	{
		uint result;
		// Same mapping as HRESULT_FROM_WIN32: 0 stays 0 and 2 becomes 0x80070002.
		if ((int)nError <= 0)
		{
			result = nError;
		}
		else
		{
			result = ((nError & 65535u) | 2147942400u);
		}
		return (int)result;
	}

	internal static unsafe ATL.CComBSTR* ResetBstr(ATL.CComBSTR* e)
	{
		// Only clears the pointer; any string it held is not freed here.
		e->m_str = null;
		return e;
	}

	internal static unsafe uint BstrLength(ATL.CComBSTR* e)
	{
		return Module1.SysStringLen(e->m_str);
	}

	internal static unsafe ushort* BstrValue(ATL.CComBSTR* e)
	{
		return e->m_str;
	}

	internal static unsafe ushort** BstrAddress(ATL.CComBSTR* e)
	{
		// The cast relies on m_str being the object's first field, so the object's address is also
		// the address of its BSTR slot.
		return (ushort**)e;
	}

	internal static unsafe ushort* CopyBstr(ATL.CComBSTR* e)
	{
		ushort* m_str = e->m_str;
		// A null BSTR yields null, not an empty allocated string.
		if (m_str == null)
		{
			return null;
		}
		if (m_str != null)
		{
			// Copies by byte length, so embedded null characters and odd byte counts are kept
			// exactly.
			return Module1.SysAllocStringByteLen(e->m_str, Module1.SysStringByteLen(m_str));
		}
		return Module1.SysAllocStringByteLen(null, 0u);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsBstrEmpty(ATL.CComBSTR* e)
	{
		return e->m_str == null;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasBstrValue(ATL.CComBSTR* e, int nNull)
	{
		// nNull is ignored; only the pointer is tested.
		return e->m_str != null;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsBstrNull(ATL.CComBSTR* e, int nNull)
	{
		return e->m_str == null;
	}

	internal static unsafe void FreeBstr(ATL.CComBSTR* e)
	{
		Module1.SysFreeString(e->m_str);
	}

	internal static unsafe int CopyVariantFrom(ATL.CComVariant* e, tagVARIANT* pSrc)
	{
		// VariantCopy writes into the wrapper, which is treated as a raw VARIANT at offset 0.
		return Module1.VariantCopy((tagVARIANT*)e, pSrc);
	}

	internal static unsafe void CleanupExceptionLink(AFX_EXCEPTION_LINK* e)
	{
		Module1.AfxTryCleanup();
	}

	[SpecialName]
	internal static unsafe ATL.CFileTimeSpan* AssignTimeSpan(ATL.CFileTimeSpan* e, ATL.CFileTimeSpan* span)
	{
		// Copies only the span value and returns the target so assignments can be chained.
		e->m_span = span->m_span;
		return e;
	}

	internal static int _AfxInitManaged()
	{
		return 0;
	}

	internal static unsafe CObject* CastToObject(CObject* e)
	{
		return e;
	}

	internal static unsafe void DestructObject(CObject* e)
	{
	}

	internal static unsafe void SerializeObject(CObject* e, CArchive* ar)
	{
	}

	internal static unsafe void DeleteMemory(void* p)
	{
		Module1.delete(p);
	}

	internal static unsafe void* AllocateMemory(ulong nSize)
	{
		return Module1.@new(nSize);
	}

	internal static unsafe void AssertValidObject(CObject* e)
	{
	}

	internal static unsafe void DumpObject(CObject* e, CDumpContext* dc)
	{
	}

	internal static unsafe void ReadExactBytes(CArchive* e, void* lpBuf, uint nCount)
	{
		// A short read is not retried: any byte count other than nCount raises an archive
		// exception with cause 3.
		if (Module1.gzc(e, lpBuf, nCount) != nCount)
		{
			Module1.AfxThrowArchiveException(3, null);
		}
	}

	[SpecialName]
	internal static unsafe CDumpContext* AssignDumpContext(CDumpContext* e, CDumpContext* dcSrc)
	{
		return e;
	}

	[SpecialName]
	internal static unsafe ATL.CHandle* MoveHandle(ATL.CHandle* e, ATL.CHandle* h)
	{
		// The source is read and cleared before the target is written, so ownership moves and a
		// self-move keeps the handle.
		void* m_h = h->m_h;
		h->m_h = null;
		e->m_h = m_h;
		return e;
	}

	internal static unsafe void AttachHandle(ATL.CHandle* e, void* h)
	{
		// Overwrites any handle already held without closing it.
		e->m_h = h;
	}

	internal static unsafe void* DetachHandle(ATL.CHandle* e)
	{
		// Returns the handle and clears the field, so the caller now owns it and the wrapper will
		// not touch it again.
		void* m_h = e->m_h;
		e->m_h = null;
		return m_h;
	}

	internal static unsafe int RegisterComModule(ATL.CAtlComModule* e, int bRegTypeLib, _GUID* pCLSID)
	{
		// Registration forwards to fel with the module viewed as its _ATL_COM_MODULE70 layout;
		// unregistration below does the same with fem.
		return Module1.fel((ATL._ATL_COM_MODULE70*)e, bRegTypeLib, pCLSID);
	}

	internal static unsafe int UnregisterComModule(ATL.CAtlComModule* e, int bRegTypeLib, _GUID* pCLSID)
	{
		return Module1.fem((ATL._ATL_COM_MODULE70*)e, bRegTypeLib, pCLSID);
	}

	internal static unsafe ATL.CAtlReleaseManagedClassFactories* CastFactoryReleaser(ATL.CAtlReleaseManagedClassFactories* e)
	{
		return e;
	}

	internal static unsafe void RegisterExitHandler()
	{
		// Registers fbh to run at exit through _atexit_m.
		Module1._atexit_m((delegate*<void>)(&Module1.fbh));
	}

	internal static unsafe void TermAtlModule(ATL.CAtlModule* e)
	{
		Module1.fbj(e);
	}

	internal static unsafe void ResetAtlModule(ATL._ATL_MODULE70* e)
	{
	}

	internal static unsafe HKEY__* GetRegKeyHandle(ATL.CRegKey* e)
	{
		return e->m_hKey;
	}

	internal static unsafe int DeleteRegValue(ATL.CRegKey* e, sbyte* lpszValue)
	{
		return Module1.RegDeleteValueA(e->m_hKey, lpszValue);
	}

	internal static unsafe int SetRegStringValue(ATL.CRegKey* e, sbyte* pszValueName, sbyte* pszValue, uint dwType)
	{
		int result;
		if (pszValue == null)
		{
			// A null value returns 13 without touching the registry.
			result = 13;
		}
		else
		{
			// The byte count includes the terminator, so "ab" writes 3 bytes.
			result = Module1.RegSetValueExA(e->m_hKey, pszValueName, 0u, dwType, (byte*)((void*)pszValue), (uint)Module1.lstrlenA(pszValue) + 1u);
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool KeyNamesEqualIgnoreCase(sbyte* k1, sbyte* k2)
	{
		return Module1.lstrcmpiA(k1, k2) == 0;
	}

	internal static unsafe int ReturnNotImplemented(ATL.CRegParser* e, uint h)
	{
		// Always returns this fixed failure HRESULT whatever h is.
		return -2147352567;
	}

	internal static unsafe int AdvanceParseBuffer(ATL.CRegParser.CParseBuffer* e, sbyte* pch)
	{
		// CharNextA makes the width 2 for a double-byte character and 1 otherwise, so fcq receives
		// a whole character.
		int num = (int)(Module1.CharNextA(pch) - pch);
		return Module1.fcq(e, pch, num);
	}

	internal static unsafe int RegObjectQueryInterface(ATL.CRegObject* e, _GUID* h, void** m)
	{
		// Always reports failure and never writes to m; AddRef and Release below return fixed
		// values and keep no count.
		return -2147467263;
	}

	internal static unsafe uint RegObjectAddRef(ATL.CRegObject* e)
	{
		return 1u;
	}

	internal static unsafe uint RegObjectRelease(ATL.CRegObject* e)
	{
		return 0u;
	}

	internal static byte HexDigitValue(sbyte ch)
	{
		// Shifts so '0' becomes 0; 'A'..'F' land on 17..22 and 'a'..'f' on 49..54.
		int num = ch - 48;
		byte result;
		switch (num)
		{
		case 0:
		case 1:
		case 2:
		case 3:
		case 4:
		case 5:
		case 6:
		case 7:
		case 8:
		case 9:
			result = (byte)num;
			break;
		case 17:
		case 18:
		case 19:
		case 20:
		case 21:
		case 22:
			// For uppercase: 'C' (67) gives 67 - 48 = 19, which selects this case and returns 67 -
			// 55 = 12.
			result = (byte)(ch - 55);
			break;
		case 49:
		case 50:
		case 51:
		case 52:
		case 53:
		case 54:
			// For lowercase: 'c' (99) gives 99 - 87 = 12.
			result = (byte)(ch - 87);
			break;
		default:
			// Any non-hex character returns 0, the same value as '0', so callers cannot tell them
			// apart from the result.
			result = 0;
			break;
		}
		return result;
	}

	internal static unsafe sbyte* FindCharInString(sbyte* lpsz, sbyte ch)
	{
		sbyte* result;
		if (lpsz == null)
		{
			result = null;
		}
		else
		{
			sbyte* ptr = null;
			sbyte b = *lpsz;
			// Steps with CharNextA so a trail byte of a double-byte character is never compared to
			// ch; returns the first match or null.
			while (b != 0)
			{
				if (b == ch)
				{
					ptr = lpsz;
					break;
				}
				lpsz = Module1.CharNextA(lpsz);
				b = *lpsz;
			}
			result = ptr;
		}
		return result;
	}

	internal static unsafe int IsWhitespaceChar(ATL.CRegParser* e, sbyte ch)
	{
		int num = (int)ch;
		// Returns 1 only for tab (9), line feed (10), carriage return (13) and space (32); 11 and
		// 12 return 0.
		if (num >= 9 && (num <= 10 || num == 13 || num == 32))
		{
			return 1;
		}
		return 0;
	}

	internal static unsafe IRegistrarBase* CastRegistrar(IRegistrarBase* e)
	{
		return e;
	}

	internal static unsafe IUnknown* CastUnknown(IUnknown* e)
	{
		return e;
	}

	internal static unsafe sbyte* FindFileExtension(sbyte* psz)
	{
		if (psz == null)
		{
			return null;
		}
		sbyte* ptr = null;
		sbyte b = *psz;
		while (b != 0)
		{
			int num = (int)b;
			// Records the latest '.' (46); a later '\' (92) clears it, so a dot inside a directory
			// name does not count.
			if (num != 46)
			{
				if (num == 92)
				{
					ptr = null;
				}
			}
			else
			{
				ptr = psz;
			}
			psz = Module1.CharNextA(psz);
			b = *psz;
		}
		if (ptr != null)
		{
			return ptr;
		}
		// With no dot after the last backslash the result points at the terminator, not null:
		// "dir.x\f" yields an empty string, "dir.x\f.txt" yields ".txt".
		return psz;
	}

	internal static unsafe int GetEnabledFlag(bool* pbEnabled)
	{
		int result;
		if (pbEnabled == null)
		{
			// A null pointer returns a failure HRESULT and reads nothing.
			result = -2147467261;
		}
		else
		{
			*pbEnabled = Module1.cmj;
			result = 0;
		}
		return result;
	}

	internal static unsafe uint GetDirectoryPrefixLength(ushort* lpszPathName)
	{
		if (lpszPathName == null)
		{
			return 0u;
		}
		ushort* ptr = lpszPathName;
		ushort* ptr2 = lpszPathName;
		if (*lpszPathName != 0)
		{
			ushort* ptr3;
			do
			{
				ptr3 = Module1.CharNextW(ptr2);
				ushort num = *ptr2;
				// The position after the last '\', '/' or ':' is kept; for "C:\dir\f.txt" the last
				// '\' is at index 6, so 7 is returned.
				if (num == 92 || num == 47 || num == 58)
				{
					ptr = ptr3;
				}
				ptr2 = ptr3;
			}
			while (*ptr3 != 0);
		}
		// Null or empty input returns 0; a name with no separator also returns 0.
		return (uint)(ptr - lpszPathName);
	}

	internal static unsafe uint GetWinAppFlags(CWinApp* e)
	{
		return 0u;
	}

	internal static unsafe void* GetWinAppHandle(CWinApp* e)
	{
		return null;
	}

	internal static unsafe uint GetWinAppTimeout(CWinApp* e)
	{
		// The timeout is fixed at 5000.
		return 5000u;
	}

	internal static unsafe int LoadMenuResource(CMenu* e, uint nIDResource)
	{
		// The id is truncated to 16 bits and passed as an integer resource name, with 4 as the
		// resource type.
		long num = (long)(ushort)nIDResource;
		return Module1.gzm(e, Module1.LoadMenuW(Module1.AfxFindResourceHandle(num, 4L), num));
	}

	internal static unsafe void DoDataExchange(CWnd* e, CDataExchange* pDX)
	{
	}

	internal static unsafe int CreateDialogFromId(CDialog* e, uint nIDTemplate, CWnd* pParentWnd)
	{
		// The template id is truncated to 16 bits as well.
		return Module1.ffn(e, (ulong)(ushort)nIDTemplate, pParentWnd);
	}

	[SpecialName]
	internal static unsafe std._Exception_ptr* AssignExceptionPtr(std._Exception_ptr* e, std._Exception_ptr* _Rhs)
	{
		Module1.__ExceptionPtrCopy((void*)e, (void*)_Rhs);
		return e;
	}

	internal static unsafe ushort* MoveWideChars(ushort* _First1, ushort* _First2, ulong _Count)
	{
		// _Count is in wide characters and doubled for bytes; overlapping ranges are allowed.
		return (ushort*)Module1.memmove((void*)_First1, (void*)_First2, _Count * 2uL);
	}

	internal static unsafe void CopyWideChar(ushort* _Left, ushort* _Right)
	{
		*_Left = *_Right;
	}

	internal static unsafe sbyte* MoveChars(sbyte* _First1, sbyte* _First2, ulong _Count)
	{
		// Byte-sized version of MoveWideChars; _Count is already in bytes.
		return (sbyte*)Module1.memmove((void*)_First1, (void*)_First2, _Count);
	}

	internal static unsafe void CopyChar(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *_Right;
	}

	internal static unsafe void InitIteratorBase(std._Iterator_base0* e, void* h)
	{
	}

	internal static unsafe void ResetIteratorBase(std._Iterator_base12* e)
	{
	}

	[SpecialName]
	internal static unsafe std.hy* AssignStdValue(std.hy* e, std.hy* h)
	{
		return e;
	}

	internal static unsafe void ThrowBadWeakPtr(std.tr1.bad_weak_ptr* e)
	{
		// The exception object is handed to hbx through its std.exception base; the four methods
		// below do the same for their types.
		Module1.hbx((std.exception*)e);
	}

	internal static void ThrowIfComFailed(int hr)
	{
		if (hr < 0)
		{
			// Only negative HRESULTs reach _com_issue_error; zero and positive success codes
			// return normally.
			Module1._com_issue_error(hr);
		}
	}

	[SpecialName]
	internal static unsafe _variant_t* CopyComVariant(_variant_t* e, _variant_t* varSrc)
	{
		// VariantInit first makes the target an empty variant, so VariantCopy does not try to
		// clear whatever bytes were there before.
		Module1.VariantInit((tagVARIANT*)e);
		int num = Module1.VariantCopy((tagVARIANT*)e, (tagVARIANT*)varSrc);
		if (num < 0)
		{
			// A failed copy reports its HRESULT through _com_issue_error.
			Module1._com_issue_error(num);
		}
		return e;
	}

	internal static unsafe void SetGraphicsPathNative(Gdiplus.GraphicsPath* e, Gdiplus.GpPath* nativePath)
	{
		e->nativePath = nativePath;
	}

	internal static unsafe void ConstructRuntimeError(std.runtime_error* e)
	{
		Module1.hbx((std.exception*)e);
	}

	[SpecialName]
	internal static unsafe std.locale* AssignLocale(std.locale* e, std.locale* _Right)
	{
		// Only the implementation pointer is copied, and gyc is then called on it.
		std.locale._Locimp* ptr = *(std.locale._Locimp**)_Right;
		*(std.locale._Locimp**)e = ptr;
		Module1.gyc(ptr);
		return e;
	}

	internal static unsafe void ConstructSystemError(std.system_error* e)
	{
		Module1.hbx((std.exception*)e);
	}

	internal static unsafe void ConstructIosFailure(std.ios_base.failure* e)
	{
		Module1.hbx((std.exception*)e);
	}

	internal static unsafe void ConstructBoostBadWeakPtr(boost.bad_weak_ptr* e)
	{
		Module1.hbx((std.exception*)e);
	}

	internal static unsafe gVector2D* SetMaxVector(gVector2D* e)
	{
		*(double*)e = double.MaxValue;
		return e;
	}

	internal static unsafe void ResetVector(gVector2D* e)
	{
	}

	internal static unsafe void ResetBox(avv_offset.Box2D* e)
	{
	}

	[SpecialName]
	internal static unsafe glm.detail.half* AssignHalf(glm.detail.half* e, glm.detail.half* s)
	{
		*(short*)e = *(short*)s;
		return e;
	}

	[SpecialName]
	internal static unsafe TLITEM* AssignTreeItem(TLITEM* e, TLITEM* rhs)
	{
		*(int*)e = *(int*)rhs;
		return e;
	}

	internal static unsafe void DestroyKf(std.kf* e)
	{
		// Forwards to fqo with the object viewed as std.ur.
		Module1.fqo((std.ur*)e);
	}

	internal static unsafe void RegisterExitHandlerOne()
	{
		// Each of the four methods here registers a different function (fkm, fkl, fkk, fkj) to run
		// at exit.
		Module1._atexit_m((delegate*<void>)(&Module1.fkm));
	}

	internal static unsafe void RegisterExitHandlerTwo()
	{
		Module1._atexit_m((delegate*<void>)(&Module1.fkl));
	}

	internal static unsafe void RegisterExitHandlerThree()
	{
		Module1._atexit_m((delegate*<void>)(&Module1.fkk));
	}

	internal static unsafe void RegisterExitHandlerFour()
	{
		Module1._atexit_m((delegate*<void>)(&Module1.fkj));
	}

	[STAThread]
	internal static unsafe int mymain()
	{
		// COM is initialized on this STA thread before the native startup runs and uninitialized
		// after it returns; the exit code is always 0.
		Module1.CoInitialize(null);
		Module1.WinMainCRTStartup();
		Module1.CoUninitialize();
		return 0;
	}

	internal static unsafe AFX_MSGMAP* GetSimulatorAppMessageMap(CSimulatorApp* e)
	{
		return Module1.fkp();
	}

	internal static unsafe void ResetTemplateServer(COleTemplateServer* e)
	{
		// Forwards to hca with the server viewed as its COleObjectFactory base.
		Module1.hca((COleObjectFactory*)e);
	}

	internal static unsafe void TermSimulatorModule(CSimulatorAppModule* e)
	{
		// All three Term methods end in fbj with the module viewed as CAtlModule.
		Module1.fbj((ATL.CAtlModule*)e);
	}

	internal static unsafe void TermMfcModule(ATL.CAtlMfcModule* e)
	{
		Module1.fbj((ATL.CAtlModule*)e);
	}

	internal static unsafe void TermModuleKm(ATL.km* e)
	{
		Module1.fbj((ATL.CAtlModule*)e);
	}

	internal static unsafe void SetTheme(int nTheme)
	{
		// Values 0 to 4 pick one of five managers for hbq; any other value skips hbq.
		switch (nTheme)
		{
		case 0:
			Module1.hbq(Module1.gzh());
			break;
		case 1:
			Module1.hbq(Module1.gzw());
			break;
		case 2:
			Module1.hbq(Module1.hap());
			break;
		case 3:
			Module1.hbq(Module1.hai());
			break;
		case 4:
			Module1.hbq(Module1.hbn());
			break;
		}
		// The dock mode call runs for every value, including values out of range.
		Module1.gza(BCGP_DOCK_TYPE.BCGP_DT_SMART, BCGP_SMARTDOCK_THEME.BCGP_SDT_DEFAULT);
	}

	internal static unsafe void SetStyle(int nStyle)
	{
		// Values 0 to 3 pick a style; any other value changes nothing.
		switch (nStyle)
		{
		case 0:
			Module1.hbo(CBCGPVisualManager2007.Style.VS2007_LunaBlue, null);
			break;
		case 1:
			Module1.hbo(CBCGPVisualManager2007.Style.VS2007_ObsidianBlack, null);
			break;
		case 2:
			Module1.hbo(CBCGPVisualManager2007.Style.VS2007_Aqua, null);
			break;
		case 3:
			Module1.hbo(CBCGPVisualManager2007.Style.VS2007_Silver, null);
			break;
		}
	}

	internal static unsafe void SetRoundedTabs([MarshalAs(UnmanagedType.U1)] bool bRoundedTabs)
	{
		// Rounded tabs write 6 and 1 to the two globals exe and exf; otherwise both are set to 0.
		if (true == bRoundedTabs)
		{
			(*(int*)Module1.exe) = 6;
			(*Module1.exf) = 1;
		}
		else
		{
			(*(int*)Module1.exe) = 0;
			(*Module1.exf) = 0;
		}
	}

	internal static void SetDockTabColors([MarshalAs(UnmanagedType.U1)] bool bDockTabColors)
	{
		if (true == bDockTabColors)
		{
			// The bool is passed to hah as 1 or 0.
			Module1.hah(1);
		}
		else
		{
			Module1.hah(0);
		}
	}

	internal static unsafe AFX_MSGMAP* GetAboutMessageMap(CAboutDlg* e)
	{
		return Module1.flp();
	}

	internal static unsafe void ApplyDockTabColorsFromConfig(CSimulatorApp* e)
	{
		uint num;
		// Reads config record 295 as text; atoi gives 0 for "0" and for non-numeric text, so only
		// a nonzero number enables the colors.
		if (Module1.atoi(Module1.get_cfg_rec(295)) == 0)
		{
			num = 0u;
		}
		else
		{
			num = 1u;
		}
		uint num2 = num;
		Module1.SetDockTabColors(num2 != 0u);
	}

	internal static unsafe ATL._ATL_SAFE_ALLOCA_IMPL.kn* ResetSafeAlloca(ATL._ATL_SAFE_ALLOCA_IMPL.kn* e)
	{
		*(long*)e = 0L;
		return e;
	}

	internal static unsafe ATL.km* CastToAtlModule(ATL.km* e)
	{
		// Calls fbi on the module before returning the same pointer.
		Module1.fbi((ATL.CAtlModule*)e);
		return e;
	}

	internal static unsafe ATL.lf* InitCharHolder(ATL.lf* e)
	{
		*(long*)e = 0L;
		return e;
	}

	internal static unsafe void ReleaseCharHolder(ATL.lf* e)
	{
		// The held pointer is passed to hag and then zeroed, so a second release passes null.
		Module1.hag(*(sbyte**)e);
		*(long*)e = 0L;
	}

	internal static unsafe void AttachCharPtr(ATL.lf* e, sbyte* p)
	{
		*(sbyte**)e = p;
	}

	internal static unsafe sbyte* DetachCharPtr(ATL.lf* e)
	{
		sbyte* inner__Myptr = *(sbyte**)e;
		*(long*)e = 0L;
		return inner__Myptr;
	}

	internal static unsafe ATL.lg* InitWideHolder(ATL.lg* e)
	{
		*(long*)e = 0L;
		return e;
	}

	internal static unsafe void ReleaseWideHolder(ATL.lg* e)
	{
		// Wide-string form of ReleaseCharHolder: hag, then the slot is zeroed.
		Module1.hag(*(ushort**)e);
		*(long*)e = 0L;
	}

	internal static unsafe void AttachWidePtr(ATL.lg* e, ushort* p)
	{
		*(ushort**)e = p;
	}

	internal static unsafe ushort* DetachWidePtr(ATL.lg* e)
	{
		ushort* inner__Myptr = *(ushort**)e;
		*(long*)e = 0L;
		return inner__Myptr;
	}

	internal static unsafe ATL.lh* ResetSbyteHolder(ATL.lh* e)
	{
		*(long*)e = 0L;
		return e;
	}

	internal static unsafe sbyte* GetSbytePtr(ATL.lh* e)
	{
		return *(sbyte**)e;
	}

	internal static unsafe ATL.li* ResetSbyteHolderB(ATL.li* e)
	{
		*(long*)e = 0L;
		return e;
	}

	internal static unsafe sbyte* GetSbytePtrB(ATL.li* e)
	{
		return *(sbyte**)e;
	}

	internal static unsafe ATL.lj* ResetByteHolder(ATL.lj* e)
	{
		*(long*)e = 0L;
		return e;
	}

	internal static unsafe byte* GetBytePtr(ATL.lj* e)
	{
		return *(byte**)e;
	}

	internal static unsafe ATL.fo* ResetPointerHolder(ATL.fo* e)
	{
		*(long*)e = 0L;
		return e;
	}

	internal static unsafe ICatRegister** GetCatRegisterPtr(ATL.lk* e)
	{
		// Returns the holder's own address, used as the slot an out-parameter call can fill.
		return (ICatRegister**)e;
	}

	internal static unsafe ATL.ll* GetCatRegisterItem(ATL.lk* e)
	{
		return *(ATL.ll**)e;
	}

	internal static unsafe ATL.fp* ResetHandleHolder(ATL.fp* e)
	{
		*(long*)e = 0L;
		return e;
	}

	internal static unsafe ITypeLib* GetTypeLibValue(ATL.lm* e)
	{
		return *(ITypeLib**)e;
	}

	internal static unsafe ITypeLib** GetTypeLibAddress(ATL.lm* e)
	{
		return (ITypeLib**)e;
	}

	internal static unsafe ATL.ln* GetTypeLibHolderItem(ATL.lm* e)
	{
		// Reads the same slot as GetTypeLibValue but types it as an ln pointer.
		return *(ATL.ln**)e;
	}

	internal static unsafe std.ih* AssignStdIterator(std.ih* e, std.ih* _Right)
	{
		// Passes start 0 and the largest count, so the whole of _Right is used.
		return Module1.fru(e, _Right, 0uL, ulong.MaxValue);
	}

	internal static unsafe boost.mz* ViewAsBoostMz(boost.mz* e)
	{
		return e;
	}

	internal static unsafe boost.na* ViewAsBoostNa(boost.na* e)
	{
		return e;
	}

	internal static unsafe boost.nb* ViewAsBoostNb(boost.nb* e)
	{
		return e;
	}

	internal static unsafe boost.nc* ViewAsBoostNc(boost.nc* e)
	{
		return e;
	}

	internal static unsafe boost.nd* ViewAsBoostNd(boost.nd* e)
	{
		return e;
	}

	internal static unsafe boost.ne* ViewAsBoostNe(boost.ne* e)
	{
		return e;
	}

	internal static unsafe boost.nf* ViewAsBoostNf(boost.nf* e)
	{
		return e;
	}

	internal static unsafe boost.ng* ViewAsBoostNg(boost.ng* e)
	{
		return e;
	}

	internal static unsafe boost.nh* ViewAsBoostNh(boost.nh* e)
	{
		return e;
	}

	internal static unsafe std.nq* ResetStdNq(std.nq* e)
	{
		*(long*)e = 0L;
		return e;
	}

	internal static unsafe std.ci* CopyJbToCi(std.jb* e, std.ci* h)
	{
		*(long*)h = *(long*)e;
		return h;
	}

	internal static unsafe Coordinates* GetCiTarget(std.ci* e)
	{
		return *(Coordinates**)e;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StdCiNotEqual(std.ci* e, std.ci* _Right)
	{
		// The iterators are compared by the stored pointer value only.
		return *(long*)e != *(long*)_Right;
	}

	internal static unsafe Opaque8ByteStruct03* CopyOjToCg(std.oj* e, Opaque8ByteStruct03* h)
	{
		*(long*)h = *(long*)e;
		return h;
	}

	internal static unsafe std.jb* GetCgTarget(Opaque8ByteStruct03* e)
	{
		return *(std.jb**)e;
	}

	internal static unsafe Opaque8ByteStruct03* AdvanceCg(Opaque8ByteStruct03* e)
	{
		*(long*)e = *(long*)e + 32L;
		return e;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StdCgNotEqual(Opaque8ByteStruct03* e, Opaque8ByteStruct03* _Right)
	{
		return *(long*)e != *(long*)_Right;
	}

	internal static unsafe void ResetJd(jd* e)
	{
	}

	internal static unsafe Score* SetMaxJe(Score* e)
	{
		*(double*)e = double.MaxValue;
		return e;
	}

	internal static unsafe void ResetJe(Score* e)
	{
	}

	[SpecialName]
	internal static unsafe std.jf* AssignJf(std.jf* e, std.jf* _Right)
	{
		// Assignment forwards to fum with both sides viewed as std.pe.
		Module1.fum((std.pe*)e, (std.pe*)_Right);
		return e;
	}

	internal static unsafe void DestroyTr1Jh(std.tr1.jh* e)
	{
		// Each Destroy method here forwards the object to its own release routine and does nothing
		// else.
		Module1.fuv((std.tr1.aaj*)e);
	}

	internal static unsafe void DestroyTr1Jj(std.tr1.jj* e)
	{
		Module1.fuq((std.tr1.aag*)e);
	}

	internal static unsafe void DestroyPw(std.pw* e)
	{
		Module1.fvc(e);
	}

	internal static unsafe void DestroyPx(std.px* e)
	{
		Module1.fvg(e);
	}

	internal static unsafe void DestroyPz(std.pz* e)
	{
		Module1.fvo(e);
	}

	internal static unsafe void DestroyQa(std.qa* e)
	{
		Module1.fvx(e);
	}

	internal static unsafe void DestroyKe(std.ke* e)
	{
		Module1.fxa(e);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StdDxNotEqual(std.dx* e, std.dx* _Right)
	{
		// Compares the 8-byte pointer values, as the other NotEqual helpers do.
		return *(long*)e != *(long*)_Right;
	}

	internal static unsafe void DestroyTr1Ki(std.tr1.ki* e)
	{
		// Forwards to fxi with the object viewed as std.tr1.aej.
		Module1.fxi((std.tr1.aej*)e);
	}
}
