// Stand-in for the C runtime and the BSTR/VARIANT helpers (msvcrt, kernel32 lstr*, oleaut32) that the
// tree-list's native code calls: memory and string functions done for real on unmanaged memory and
// through Marshal, the heap kept below 2 GB (mmap asked for a low address by its hint, on every
// architecture) since the native code keeps pointers in 32-bit ints; formatting with a native va_list
// and local time, which .NET cannot take, are neutral.
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// A failed allocation gives null here, where the C++ operator new throws std::bad_alloc.
	/// </summary>
	internal static unsafe void* @new(uint a0) => calloc(a0 == 0 ? 1u : a0, 1);
	internal static unsafe void delete(void* a0) => free(a0);
	[DllImport("libc", EntryPoint = "mmap")] private static extern unsafe void* mmap(void* addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);
	[DllImport("libc", EntryPoint = "munmap")] private static extern unsafe int munmap(void* addr, UIntPtr length);
	private static ulong s_heapHint = 0x10000000;
	// A block the kernel places elsewhere than below 2 GB is given back and the hint walks on (wrapping to
	// the start, so freed room is found again).
	internal static unsafe char* malloc(uint a0)
	{
		ulong n = (ulong)a0 + 16, step = (n + 0xFFFF) & ~0xFFFFUL;
		for (int tries = 0; tries < 0x10000; tries++)
		{
			if (s_heapHint + n > 0x80000000) s_heapHint = 0x10000000;
			byte* p = (byte*)mmap((void*)s_heapHint, (UIntPtr)n, 3, 0x22, -1, IntPtr.Zero);
			if (p == (byte*)-1) return null;
			if ((ulong)p + n <= 0x80000000) { s_heapHint = (ulong)p + step; *(ulong*)p = n; return (char*)(p + 16); }
			munmap(p, (UIntPtr)n);
			s_heapHint += step;
		}
		return null;
	}
	internal static unsafe void* calloc(uint a0, uint a1) { uint n = a0 * a1; void* p = malloc(n); memset(p, 0, n); return p; }
	internal static unsafe void free(void* a0) { if (a0 != null) { byte* p = (byte*)a0 - 16; munmap(p, (UIntPtr)(*(ulong*)p)); } }
	internal static unsafe int memcmp(void* a0, void* a1, uint a2) { for (uint i = 0; i < a2; i++) if (((byte*)a0)[i] != ((byte*)a1)[i]) return ((byte*)a0)[i] < ((byte*)a1)[i] ? -1 : 1; return 0; }
	internal static unsafe void* memcpy(void* a0, void* a1, uint a2) { Buffer.MemoryCopy(a1, a0, a2, a2); return a0; }
	internal static unsafe int memcpy_s(void* a0, uint a1, void* a2, uint a3) { if (a3 == 0) return 0; if (a0 == null || a2 == null) return 22; if (a1 < a3) { memset(a0, 0, a1); return 34; } memcpy(a0, a2, a3); return 0; }
	internal static unsafe void* memmove(void* a0, void* a1, uint a2) { Buffer.MemoryCopy(a1, a0, a2, a2); return a0; }
	internal static unsafe int memmove_s(void* a0, uint a1, void* a2, uint a3) { if (a3 == 0) return 0; if (a0 == null || a2 == null) return 22; if (a1 < a3) return 34; memmove(a0, a2, a3); return 0; }
	internal static unsafe void* memset(void* a0, int a1, uint a2) { for (uint i = 0; i < a2; i++) ((byte*)a0)[i] = (byte)a1; return a0; }
	internal static unsafe uint strlen(sbyte* a0) { uint n = 0; while (a0[n] != 0) n++; return n; }
	internal static unsafe int strcpy_s(sbyte* a0, uint a1, sbyte* a2) => strncpy_s(a0, a1, a2, uint.MaxValue);
	/// <summary>
	/// Here uint.MaxValue only means no limit. The Microsoft strncpy_s reads that count as
	/// _TRUNCATE, truncates the copy and returns STRUNCATE, while this one empties the buffer and
	/// returns 34.
	/// </summary>
	internal static unsafe int strncpy_s(sbyte* a0, uint a1, sbyte* a2, uint a3) { if (a0 == null || a1 == 0) return 22; uint i = 0; for (; i < a3 && a2[i] != 0; i++) { if (i + 1 >= a1) { a0[0] = 0; return 34; } a0[i] = a2[i]; } a0[i] = 0; return 0; }
	internal static unsafe uint wcslen(char* a0) { uint n = 0; while (a0[n] != 0) n++; return n; }
	internal static unsafe int lstrlenW(char* a0) => a0 == null ? 0 : (int)wcslen(a0);
	internal static unsafe char* lstrcpynW(char* a0, char* a1, int a2) { if (a2 <= 0) return a0; int i = 0; for (; i < a2 - 1 && a1[i] != 0; i++) a0[i] = a1[i]; a0[i] = '\0'; return a0; }
	internal static unsafe int wcsncpy_s(char* a0, uint a1, char* a2, uint a3) { if (a0 == null || a1 == 0) return 22; uint i = 0; for (; i < a3 && a2[i] != 0; i++) { if (i + 1 >= a1) { a0[0] = '\0'; return 34; } a0[i] = a2[i]; } a0[i] = '\0'; return 0; }
	internal static unsafe int wcscmp(char* a0, char* a1) => wcsncmp(a0, a1, uint.MaxValue);
	internal static unsafe int wcsncmp(char* a0, char* a1, uint a2) { for (uint i = 0; i < a2; i++) { if (a0[i] != a1[i]) return a0[i] < a1[i] ? -1 : 1; if (a0[i] == 0) break; } return 0; }
	internal static unsafe int _wcsicmp(char* a0, char* a1) => _wcsnicmp(a0, a1, uint.MaxValue);
	/// <summary>
	/// Letters are lowered by the invariant culture, so non-ASCII letters also match, unlike the
	/// CRT in its default C locale, which lowers only A to Z.
	/// </summary>
	internal static unsafe int _wcsnicmp(char* a0, char* a1, uint a2) { for (uint i = 0; i < a2; i++) { char c0 = char.ToLowerInvariant(a0[i]), c1 = char.ToLowerInvariant(a1[i]); if (c0 != c1) return c0 < c1 ? -1 : 1; if (c0 == 0) break; } return 0; }
	internal static unsafe int lstrcmpiW(char* a0, char* a1) => string.Compare(new string(a0), new string(a1), StringComparison.CurrentCultureIgnoreCase);
	internal static unsafe char* wcschr(char* a0, char a1) { for (; ; a0++) { if (*a0 == a1) return a0; if (*a0 == 0) return null; } }
	internal static unsafe char* wcsrchr(char* a0, char a1) { char* r = null; for (; ; a0++) { if (*a0 == a1) r = a0; if (*a0 == 0) return r; } }
	internal static unsafe char* wcspbrk(char* a0, char* a1) { for (; *a0 != 0; a0++) if (wcschr(a1, *a0) != null) return a0; return null; }
	internal static unsafe char* wcsstr(char* a0, char* a1) { uint n = wcslen(a1); for (; ; a0++) { if (wcsncmp(a0, a1, n) == 0) return a0; if (*a0 == 0) return null; } }
	internal static int iswspace(char a0) => char.IsWhiteSpace(a0) ? 1 : 0;
	/// <summary>
	/// Always -1 with no formatting, where the CRT returns the length that the formatted text
	/// needs.
	/// </summary>
	internal static unsafe int _vscwprintf(char* a0, sbyte* a1) => -1;
	internal static unsafe int vswprintf_s(char* a0, uint a1, char* a2, sbyte* a3) { if (a0 != null && a1 > 0) a0[0] = '\0'; return -1; }
	/// <summary>
	/// Always null, where the CRT returns the broken-down local time for a valid time.
	/// </summary>
	internal static unsafe tm* _localtime64(long* a0) => null;
	internal static unsafe int _atexit_m(delegate*<void> a0) => 0;
	internal static unsafe char* SysAllocStringLen(char* a0, uint a1) => (char*)(a0 == null ? Marshal.StringToBSTR(new string('\0', (int)a1)) : Marshal.StringToBSTR(new string(a0, 0, (int)a1)));
	internal static unsafe void SysFreeString(char* a0) { if (a0 != null) Marshal.FreeBSTR((IntPtr)a0); }
	internal static unsafe uint SysStringByteLen(char* a0) => a0 == null ? 0u : (uint)(Marshal.ReadInt32((IntPtr)a0, -4));
	internal static unsafe object ksc(CVariant* a0) { if (a0 == null) return null; byte* t = stackalloc byte[24]; memset(t, 0, 24); memcpy(t, a0, 16); return Marshal.GetObjectForNativeVariant((IntPtr)t); }
	internal static unsafe void ksd(CVariant* a0, object a1) { if (a0 == null) return; byte* t = stackalloc byte[24]; memset(t, 0, 24); Marshal.GetNativeVariantForObject(a1, (IntPtr)t); ksb(a0); memcpy(a0, t, 16); }
	/// <summary>
	/// Only a BSTR is freed; the OLE VariantClear also releases interfaces and arrays.
	/// </summary>
	internal static unsafe int VariantClear(tagVARIANT* a0) { if (a0 == null) return 0; if (*(ushort*)a0 == 8) SysFreeString(*(char**)((byte*)a0 + 8)); memset(a0, 0, 16); return 0; }
}
