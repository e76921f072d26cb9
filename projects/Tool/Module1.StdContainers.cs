/*
 * Helpers over raw memory laid out as containers, strings and material headers, read and written
 * through pointer casts and fixed byte offsets rather than through fields. Vector-like objects
 * keep a begin pointer at offset 0, an end pointer at 4 and a storage end at 8. Tree nodes keep a
 * child at 0, another at 8, a stop byte at 13 and their value at 16. Strings keep their length at
 * 16 and capacity at 20. Several destroy helpers run per-element or per-node cleanup before
 * freeing, and others zero the words they leave behind so the object reads as empty.
 */
using System.Runtime.InteropServices;
using Mix.Tool.Win32;
using std;
using System.Drawing;
using Mix.Tool.Win32.Graphics;
using static Mix.Tool.Win32.Graphics.Material;

partial class Module1
{
	/// <summary>
	/// Copies manager option bits and data-header fields into the material info header: two stage
	/// flag words at offsets 64 and 68, then one flag word at 72. Each if/else pair forces one bit
	/// to equal a condition: it sets the bit when the condition holds and it is clear, and clears
	/// it with XOR only when it is set. So if the condition is false and the bit is already clear,
	/// the word stays the same.
	/// </summary>
	internal static unsafe void day(Mix.Tool.Win32.Graphics.Manager* a, Mix.Tool.Win32.Graphics.Material.MTL_INFO_HEADER_1_1_0_0* infoHeader, Mix.Tool.Win32.Graphics.Material.MTL_DATA_HEADER_1_1_0_0* dataHeader)
	{
		bool enabled = true;
		// The manager's option word at offset 112; bits 1, 2, 4, 64 and 256 are tested below.
		int managerFlags = *(int*)((int)a + 112);
		// True only when the data header's first int is 1, manager bit 4 is set, bits 2 and 4096
		// of the data flag word at offset 16 are both set, and the int at offset 164 is 1.
		bool pD3DTEXTURE = *(int*)dataHeader == 1 && (managerFlags & 4) != 0 && (*(int*)((int)dataHeader + 16) & 2) != 0 && (*(int*)((int)dataHeader + 16) & 4096) != 0 && *(int*)((int)dataHeader + 164) == 1;
		bool option2 = (managerFlags & 2) != 0;
		// Bit 7 of the data flags counts only while manager bit 2 is on. For example, managerFlags
		// 2 with data flags 0x80 gives true, but managerFlags 0 gives false whatever the data
		// holds.
		bool option2Data = option2 && (*(int*)((int)dataHeader + 16) >> 7 & 1) != 0;
		bool option256 = (managerFlags >> 8 & 1) != 0;
		// Two consecutive ints starting at offset 64 get the same three bits; the pointer advances
		// by one int per pass.
		int* stageFlags = (int*)((int)infoHeader + 64);
		for (int i = 0; i < 2; i++)
		{
			if (pD3DTEXTURE == enabled)
			{
				int flags = *stageFlags;
				if ((flags & 0x800000) == 0)
					*stageFlags = flags | 0x800000;
			}
			else if ((*stageFlags & 0x800000) != 0)
				*stageFlags ^= 0x800000;

			if (option2Data == enabled)
			{
				int flags = *stageFlags;
				if ((flags & 0x80) == 0)
					*stageFlags = flags | 0x80;
			}
			else if ((*stageFlags & 0x80) != 0)
				*stageFlags ^= 0x80;

			if (option256 == enabled)
			{
				int flags = *stageFlags;
				if ((flags & 0x80000000) == 0)
					*stageFlags = flags | unchecked((int)0x80000000);
			}
			else if ((*stageFlags & 0x80000000) != 0)
				*stageFlags ^= unchecked((int)0x80000000);

			++stageFlags;
		}

		int* infoFlags = (int*)((int)infoHeader + 72);
		// Bit 0x100 uses manager bit 4 and data bit 2 like the condition above, but needs the data
		// header's first int to be anything except 1.
		if ((managerFlags & 4) != 0 && *(int*)dataHeader != 1 && (*(int*)((int)dataHeader + 16) & 2) != 0)
		{
			int flags = *infoFlags;
			if ((flags & 0x100) == 0)
				*infoFlags = flags | 0x100;
		}
		else if ((*infoFlags & 0x100) != 0)
			*infoFlags ^= 0x100;

		if (pD3DTEXTURE == enabled)
		{
			int flags = *infoFlags;
			if ((flags & 0x800000) == 0)
				*infoFlags = flags | 0x800000;
		}
		else if ((*infoFlags & 0x800000) != 0)
			*infoFlags ^= 0x800000;

		// Bit 0x1000000 depends only on the data flags and needs both bit 2 and bit 64.
		if ((*(int*)((int)dataHeader + 16) & 2) != 0 && (*(int*)((int)dataHeader + 16) & 64) != 0)
		{
			int flags = *infoFlags;
			if ((flags & 0x1000000) == 0)
				*infoFlags = flags | 0x1000000;
		}
		else if ((*infoFlags & 0x1000000) != 0)
			*infoFlags ^= 0x1000000;

		if ((managerFlags & 1) != 0)
		{
			int flags = *infoFlags;
			if ((flags & 0x20000000) == 0)
				*infoFlags = flags | 0x20000000;
		}
		else if ((*infoFlags & 0x20000000) != 0)
			*infoFlags ^= 0x20000000;

		// With option2 off, both 0x80 and 0x40000000 are cleared. With it on, 0x40000000 is set
		// and 0x80 follows option2Data. So 0x80 always ends equal to option2Data.
		if (option2 == enabled)
		{
			int flags = *infoFlags;
			if ((flags & 0x40000000) == 0)
				*infoFlags = flags | 0x40000000;
			if (option2Data == enabled)
			{
				flags = *infoFlags;
				if ((flags & 0x80) == 0)
					*infoFlags = flags | 0x80;
			}
			else if ((*infoFlags & 0x80) != 0)
				*infoFlags ^= 0x80;
		}
		else
		{
			int flags = *infoFlags;
			if ((flags & 0x80) != 0)
				*infoFlags = flags ^ 0x80;
			if ((*infoFlags & 0x40000000) != 0)
				*infoFlags ^= 0x40000000;
		}

		if ((managerFlags & 64) != 0)
		{
			int flags = *infoFlags;
			if ((flags & 0x10000000) == 0)
				*infoFlags = flags | 0x10000000;
		}
		else if ((*infoFlags & 0x10000000) != 0)
			*infoFlags ^= 0x10000000;

		if (option256 == enabled)
		{
			int flags = *infoFlags;
			if ((flags & 0x80000000) == 0)
				*infoFlags = flags | unchecked((int)0x80000000);
		}
		else if ((*infoFlags & 0x80000000) != 0)
			*infoFlags ^= unchecked((int)0x80000000);
	}

	/// <summary>
	/// Views the sub-object at offset 104 as two types and passes the same address to ddw and then
	/// fwf.
	/// </summary>
	internal static unsafe void dba(std.kl* a)
	{
		std.kl* b = (std.kl*)((int)a + 104);
		std.mi* c = (std.mi*)b;
		ddw(b);
		fwf(c);
	}

	internal static unsafe void dbb(Mix.Tool.Win32.Graphics.Manager.MEP_FILE_INFO *a)
	{
		// Passes the file info to cdt as a string with true and 0.
		cdt((std.bb*)a, true, 0);
	}

	/// <summary>
	/// Passes the sub-object at offset 104 to deb and then to fua, as two types sharing one
	/// address.
	/// </summary>
	internal static unsafe void dbd(std.km* a)
	{
		std.km* b = (std.km*)((int)a + 104);
		std.hf* c = (std.hf*)b;
		deb(b);
		fua(c);
	}

	internal unsafe static float dbn(Manager* a, int d)
	{
		// Scales d by the manager float at 0xA4. For example, with a factor of 0.5 and d of 10,
		// the result is 5.
		return a->unk_0xA4 * d;
	}

	/// <summary>
	/// Fills b with h and v scaled by the float at 0xA8, with Z set to 0. It returns b so the call
	/// can be used inline.
	/// </summary>
	internal unsafe static D3DXVECTOR3* dbo(Manager* a, D3DXVECTOR3* b, int h, int v)
	{
		float scale = a->unk_0xA8;
		b->X = h * scale;
		b->Y = v * scale;
		b->Z = 0;
		return b;
	}

	/// <summary>
	/// Same as dbo but uses the scale at 0xAC.
	/// </summary>
	internal unsafe static D3DXVECTOR3* dbp(Manager* a, D3DXVECTOR3* b, int h, int v)
	{
		float scale = a->unk_0xAC;
		b->X = h * scale;
		b->Y = v * scale;
		b->Z = 0;
		return b;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool dbq(Manager* a, char* pDiffuseTextureFileName, std.bb* output)
	{
		std.bb* filePath = &a->unk_0xB0;
		// A capacity of 8 or more means the characters live in a separate buffer whose pointer is
		// stored at offset 0. A smaller capacity means they sit inline in the object itself.
		char* name = (8 <= *(uint*)((int)filePath + 20) ? *(char**)filePath : (char*)filePath);
		return dbt(pDiffuseTextureFileName, name, output);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool dbr(Manager* a, char* pDiffuseTextureFileName, std.bb* output)
	{
		// Same lookup as dbq on the string at 0xC8. The three strings are 24 bytes apart.
		std.bb* filePath = &a->unk_0xC8;
		char* name = (8 <= *(uint*)((int)filePath + 20) ? *(char**)filePath : (char*)filePath);
		return dbt(pDiffuseTextureFileName, name, output);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool dbs(Manager* a, char* pDiffuseTextureFileName, std.bb* output)
	{
		// Same lookup on the third string, at 0xE0.
		std.bb* filePath = &a->unk_0xE0;
		char* name = (8 <= *(uint*)((int)filePath + 20) ? *(char**)filePath : (char*)filePath);
		return dbt(pDiffuseTextureFileName, name, output);
	}

	/// <summary>
	/// Packs four floats (offsets 0, 4, 8 and 12) into a 32-bit colour as A in bits 24–31, R in
	/// 16–23, G in 8–15 and B in 0–7. Each component is scaled by 255, truncated and capped at 255.
	/// For example, 0.5 gives 127 and 1.2 gives 306, which is capped to 255.
	/// </summary>
	internal unsafe static uint dbv(D3DXVECTOR4* src)
	{
		uint alpha = (uint)(*(float*)((int)src + 12) * 255d);
		uint color = (255u >= alpha ? alpha : 255u) << 24;
		uint red = (uint)(*(float*)src * 255d);
		color = color | (255u >= red ? red : 255u) << 16;
		uint green = (uint)(*(float*)((int)src + 4) * 255d);
		color = color | (255u >= green ? green : 255u) << 8;
		uint blue = (uint)(*(float*)((int)src + 8) * 255d);
		return (255u >= blue ? blue : 255u) | color;
	}

	internal static unsafe void dbw(std.kp* a)
	{
		dev(a);
	}

	internal static unsafe void dbz(std.kp* a)
	{
		// After fpn, the end pointer is reset to the begin pointer, which empties the range but
		// keeps its storage.
		fpn((_Container_base0*)a);
		*(int*)(((int)a) + 4) = *(int*)a;
	}

	internal static unsafe void dcb(std.kn* a)
	{
		dex(a);
	}

	internal static unsafe uint dcc(std.kn* a)
	{
		// Element count: the bytes between begin and end divided by the 48-byte element size. For
		// example, a gap of 96 bytes gives 2.
		return (uint)((*(int*)(((int)a) + 4) - *(int*)a) / 48);
	}

	internal static unsafe void dcd(std.fp* a)
	{
		// Empties the range like dbz, keeping the allocation.
		fpn((_Container_base0*)a);
		*(int*)(((int)a) + 4) = *(int*)a;
	}

	/// <summary>
	/// Copies the container's first word into b and returns b.
	/// </summary>
	internal static unsafe std.ky* dcl(std.kx* a, std.ky* b)
	{
		*(int*)b = *(int*)a;
		return b;
	}

	internal static unsafe std.la* dcp(std.kz* a, std.la* b)
	{
		*(int*)b = *(int*)a;
		return b;
	}

	internal static unsafe void dcu(std.ld* a)
	{
		dfp(a);
	}

	internal static unsafe void dcw(std.ld* a)
	{
		// Empties the range while keeping the allocation.
		fpn((_Container_base0*)a);
		*(int*)(((int)a) + 4) = *(int*)a;
	}

	internal static unsafe void dcx(std.ko* a)
	{
		dfr(a);
	}

	internal static unsafe void dcz(std.ko* a)
	{
		// Empties the range while keeping the allocation.
		fpn((_Container_base0*)a);
		*(int*)(((int)a) + 4) = *(int*)a;
	}

	/// <summary>
	/// Steps the current position (fvv) back one character when it is above fvd. Stepping back is
	/// allowed when _Meta is 65535, when _Meta matches the character just before, or when bit 2 of
	/// the word at 60 is clear. After fvu(-1), a _Meta other than 65535 is written at the new
	/// position and returned; 65535 itself returns 0. Otherwise the result is 65535.
	/// </summary>
	internal static unsafe ushort ddf(std.lf* a, ushort _Meta)
	{
		if (fvv((std.mh*)a) != null && (byte*)fvv((std.mh*)a) > (byte*)fvd((std.mh*)a))
			if (_Meta == 65535 || _Meta == *(ushort*)((byte*)fvv((std.mh*)a) - 2) || (*(int *)((int)a + 60) & 2) == 0)
			{
				fvu((std.mh*)a, -1);
				if (_Meta != 65535)
					*(ushort*)fvv((std.mh*)a) = _Meta;
				if (_Meta == 65535)
					return 0;
				return _Meta;
			}
		return 65535;
	}

	/// <summary>
	/// Returns the character at fvv when it lies below fvf. If not, and bit 4 of the word at 60 is
	/// clear, it may extend the readable end before reading again. It returns 65535 when no
	/// character is available.
	/// </summary>
	internal static unsafe ushort ddg(std.lf* a)
	{
		if (fvv((std.mh*)a) == null)
			return 65535;
		if ((byte*)fvv((std.mh*)a) < (byte*)fvf((std.mh*)a))
			return *(ushort*)fvv((std.mh*)a);
		if ((*(int *)((int)a + 60) & 4) == 0 && fvx((std.mh*)a) != null && 
			((byte*)fvx((std.mh*)a) > (byte*)fvv((std.mh*)a) || (uint)*(int *)((int)a + 56) > (uint)fvv((std.mh*)a)))
		{
			// The mark at offset 56 is raised to at least fvx before being passed to fvg as the
			// new end.
			if ((uint)*(int *)((int)a + 56) < (uint)fvx((std.mh*)a))
				*(int *)((int)a + 56) = (int)fvx((std.mh*)a);
			fvg((std.mh*)a, fvd((std.mh*)a), fvv((std.mh*)a), *(int *)((int)a + 56));
			return *(ushort*)fvv((std.mh*)a);
		}
		return 65535;
	}

	internal static unsafe void ddj(std.kk* a)
	{
		dfy(a);
	}

	internal static unsafe std.li* ddl(std.lh* a, std.li* b)
	{
		*(int*)b = *(int*)a;
		return b;
	}

	internal static unsafe std.lk* ddo(std.lj* a, std.lk* b)
	{
		*(int*)b = *(int*)a;
		return b;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ddr(std.ju* a, std.ju* _Right)
	{
		// Equal when the first words match. The same rule applies in dds, ddt and ddu.
		return (*(int*)a == *(int*)_Right ? true : false);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dds(std.jw* a, std.jw* _Right)
	{
		return (*(int*)a == *(int*)_Right ? true : false);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ddt(std.jv* a, std.jv* _Right)
	{
		return (*(int*)a == *(int*)_Right ? true : false);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ddu(std.jx* a, std.jx* _Right)
	{
		return (*(int*)a == *(int*)_Right ? true : false);
	}

	internal static unsafe void ddy(std.ls* a)
	{
		dgk(a);
	}

	internal static unsafe void ded(std.lt* a)
	{
		dgm(a);
	}

	internal static unsafe void def(std.lu* a)
	{
		// Frees the block whose address is held in the first word. The same applies in the helpers
		// below.
		delete(*(int*)a);
	}

	internal static unsafe void deh(std.lv* a)
	{
		delete(*(int*)a);
	}

	internal static unsafe void dei(std.lw* a)
	{
		delete(*(int*)a);
	}

	internal static unsafe void dej(std.lx* a)
	{
		delete(*(int*)a);
	}

	internal static unsafe void dek(std.ly* a)
	{
		delete(*(int*)a);
	}

	internal static unsafe void del(std.lz* a)
	{
		delete(*(int*)a);
	}

	internal static unsafe void deo(std.ma* a)
	{
		delete(*(int*)a);
	}

	internal static unsafe void dep(std.mb* a)
	{
		delete(*(int*)a);
	}

	/// <summary>
	/// Drops _Count 16-byte elements from the end by moving the end pointer back _Count*16 bytes.
	/// For example, a count of 3 moves it back 48 bytes. No cleanup runs on the dropped elements.
	/// </summary>
	internal static unsafe void des(std.kp* a, uint _Count)
	{
		VERTEX_ELEMENT *last = (VERTEX_ELEMENT*)(*(int *)((int)a + 4) - (int)(_Count * 16u));
		*(int *)((int)a + 4) = (int)last;
	}

	/// <summary>
	/// Does nothing when begin is 0. Otherwise it frees the storage and zeroes all three pointers,
	/// so a second call finds 0 and returns.
	/// </summary>
	internal static unsafe void dev(std.kp* a)
	{
		if (*(int *)a != 0)
		{
			fpn((_Container_base0*)a);
			delete(*(int*)a);
			*(int *)a = 0;
			*(int *)((int)a + 4) = 0;
			*(int *)((int)a + 8) = 0;
		}
	}

	/// <summary>
	/// Like dev, but first calls dlc(item, 0) on each 48-byte element from begin up to end before
	/// freeing.
	/// </summary>
	internal static unsafe void dex(std.kn* a)
	{
		if (*(int *)a != 0)
		{
			fpn((_Container_base0*)a);
			Manager.SHADER_MACRO *end = *(Manager.SHADER_MACRO **)((int)a + 4);
			Manager.SHADER_MACRO *item = *(Manager.SHADER_MACRO **)a;
			if (item != end)
			{
				do
				{
					dlc(item, 0);
					item = (Manager.SHADER_MACRO*)((byte*)item + 48);
				}
				while (item != end);
			}
			delete(*(int *)a);
			*(int *)a = 0;
			*(int *)((int)a + 4) = 0;
			*(int *)((int)a + 8) = 0;
		}
	}

	/// <summary>
	/// Both words are zeroed before dif runs, so it sees an empty object. Its result becomes the
	/// first word.
	/// </summary>
	internal static unsafe std.lv* dfa(std.lv* a, std.mv* _Al)
	{
		*(int *)a = 0;
		*(int *)((int)a + 4) = 0;
		*(int *)a = (int)dif((std.mw*)a, 0, null);
		return a;
	}

	internal static unsafe std.lw* dfc(std.lw* a, std.mz* _Al)
	{
		*(int *)a = 0;
		*(int *)((int)a + 4) = 0;
		*(int *)a = (int)dig((std.na*)a, 0, null);
		return a;
	}

	internal static unsafe std.kx* dfd(std.kx* a, std.nd* _Parg, std.ne* _Al)
	{
		*(int *)a = 0;
		*(int *)((int)a + 4) = 0;
		*(int *)a = (int)diq((std.ng*)a);
		return a;
	}

	/// <summary>
	/// Frees a tree from _Rootnode down. It recurses into the child at offset 8, moves on through
	/// the child at offset 0, and frees each visited node. A nonzero byte at offset 13 marks the
	/// stop node; that node is not freed here.
	/// </summary>
	internal static unsafe void dfe(std.kx* a, std.nf* _Rootnode)
	{
		std.nf *next = _Rootnode;
		if (*((sbyte *)_Rootnode + 13) == 0)
		{
			do
			{
				dfe(a, *(std.nf* *)((byte *)next + 8));
				next = *(std.nf* *)next;
				delete((void*)_Rootnode);
				_Rootnode = next;
			}
			while (*((sbyte *)next + 13) == 0);
		}
	}

	/// <summary>
	/// Zeroes both words, then stores the result of dis as the first word.
	/// </summary>
	internal static unsafe std.kz* dfg(std.kz* a, std.nd* _Parg, std.nh* _Al)
	{
		*(int *)a = 0;
		*(int *)((int)a + 4) = 0;
		*(int *)a = (int)dis((std.nj*)a);
		return a;
	}

	/// <summary>
	/// Same walk as dfe for this node type.
	/// </summary>
	internal static unsafe void dfh(std.kz* a, std.ni* _Rootnode)
	{
		std.ni *next = _Rootnode;
		if (*((sbyte *)_Rootnode + 13) == 0)
		{
			do
			{
				dfh(a, *(std.ni* *)((byte *)next + 8));
				next = *(std.ni* *)next;
				delete((void*)_Rootnode);
				_Rootnode = next;
			}
			while (*((sbyte *)next + 13) == 0);
		}
	}

	/// <summary>
	/// Zeroes both words, then stores the result of dit as the first word.
	/// </summary>
	internal static unsafe std.lb* dfj(std.lb* a, std.nk* _Parg, std.nl* _Al)
	{
		*(int *)a = 0;
		*(int *)((int)a + 4) = 0;
		*(int *)a = (int)dit((std.nn*)a);
		return a;
	}

	/// <summary>
	/// Frees the storage once and zeroes the three pointers. A zero begin pointer makes it do
	/// nothing.
	/// </summary>
	internal static unsafe void dfp(std.ld* a)
	{
		if (*(int *)a != 0)
		{
			fpn((_Container_base0*)a);
			delete(*(int *)a);
			*(int *)a = 0;
			*(int *)((int)a + 4) = 0;
			*(int *)((int)a + 8) = 0;
		}
	}

	/// <summary>
	/// Frees the storage once and zeroes the three pointers. A zero begin pointer makes it do
	/// nothing.
	/// </summary>
	internal static unsafe void dfr(std.ko* a)
	{
		if (*(int *)a != 0)
		{
			fpn((_Container_base0*)a);
			delete(*(int *)a);
			*(int *)a = 0;
			*(int *)((int)a + 4) = 0;
			*(int *)((int)a + 8) = 0;
		}
	}

	internal static unsafe void dft(std.lf* a)
	{
		// The block from fvd is freed only while bit 1 of the word at 60 is set. Clearing that bit
		// at the end keeps a repeat call from freeing it again.
		if ((*(int *)((int)a + 60) & 1) != 0)
		{
			if (fvx((std.mh*)a) != null)
				fvh((std.mh*)a);
			else
				fvf((std.mh*)a);
			fvd((std.mh*)a);
			delete((void*)fvd((std.mh*)a));
		}
		fvg((std.mh*)a, 0, 0, 0);
		fvi((std.mh*)a, 0, 0);
		*(int *)((int)a + 56) = 0;
		*(int *)((int)a + 60) = *(int *)((int)a + 60) & -2;
	}

	internal static unsafe uint dfu(std.kk* a)
	{
		// Uses the storage-end word at offset 8 rather than the end at 4, shifted by 5. This gives
		// the capacity in 32-byte elements; for example, 128 bytes gives 4.
		return (uint)(*(int *)((int)a + 8) - *(int *)a >> 5);
	}

	/// <summary>
	/// Calls cdt(item, true, 0) on each 32-byte entry in [_First, _Last). An empty range does
	/// nothing.
	/// </summary>
	internal static unsafe void dfv(std.kk* a, Manager.MEP_FILE_INFO* _First, Manager.MEP_FILE_INFO* _Last)
	{
		Manager.MEP_FILE_INFO *item = _First;
		if (_First != _Last)
		{
			do
			{
				cdt((std.bb*)item, true, 0);
				item = (Manager.MEP_FILE_INFO*)((byte *)item + 32);
			}
			while (item != _Last);
		}
	}

	/// <summary>
	/// Runs dfv over begin to end before freeing, then zeroes the three pointers.
	/// </summary>
	internal static unsafe void dfy(std.kk* a)
	{
		if (*(int *)a != 0)
		{
			fpn((_Container_base0*)a);
			dfv(a, *(Manager.MEP_FILE_INFO* *)a, *(Manager.MEP_FILE_INFO* *)((int)a + 4));
			delete(*(int *)a);
			*(int *)a = 0;
			*(int *)((int)a + 4) = 0;
			*(int *)((int)a + 8) = 0;
		}
	}

	/// <summary>
	/// Zeroes both words, then stores the result of diu as the first word.
	/// </summary>
	internal static unsafe std.lh* dfz(std.lh* a, std.nd* _Parg, std.ny* _Al)
	{
		*(int *)a = 0;
		*(int *)((int)a + 4) = 0;
		*(int *)a = (int)diu((std.oa*)a);
		return a;
	}

	/// <summary>
	/// Same tree walk as dfe, but calls cxh on the work value at node offset 20 (the pair at 16
	/// plus 4) before freeing each node.
	/// </summary>
	internal static unsafe void dga(std.lh* a, std.nz* _Rootnode)
	{
		std.nz *next = _Rootnode;
		if (*((sbyte *)_Rootnode + 13) == 0)
		{
			do
			{
				dga(a, *(std.nz* *)((byte *)next + 8));
				next = *(std.nz* *)next;
				std.lm *pair = (std.lm*)((byte *)_Rootnode + 16);
				Manager.MEP_MTL_VS_WORK *work = (Manager.MEP_MTL_VS_WORK*)((byte *)pair + 4);
				cxh(work);
				delete((void*)_Rootnode);
				_Rootnode = next;
			}
			while (*((sbyte *)next + 13) == 0);
		}
	}

	/// <summary>
	/// Zeroes both words, then stores the result of div as the first word.
	/// </summary>
	internal static unsafe std.lj* dgc(std.lj* a, std.nd* _Parg, std.ob* _Al)
	{
		*(int *)a = 0;
		*(int *)((int)a + 4) = 0;
		*(int *)a = (int)div((std.od*)a);
		return a;
	}

	/// <summary>
	/// Same tree walk, calling dks on the pair at node offset 16 before each free.
	/// </summary>
	internal static unsafe void dgd(std.lj* a, std.oc* _Rootnode)
	{
		std.oc *next = _Rootnode;
		if (*((sbyte *)_Rootnode + 13) == 0)
		{
			do
			{
				dgd(a, *(std.oc* *)((byte *)next + 8));
				next = *(std.oc* *)next;
				std.lo *pair = (std.lo*)((byte *)_Rootnode + 16);
				dks(pair, 0);
				delete((void*)_Rootnode);
				_Rootnode = next;
			}
			while (*((sbyte *)next + 13) == 0);
		}
	}

	/// <summary>
	/// Stores _Parg as the first word and returns a.
	/// </summary>
	internal static unsafe std.lq* dgh(std.lq* a, std.bb* _Parg, std._Container_base0* _Pvector)
	{
		*(int *)a = (int)_Parg;
		return a;
	}

	/// <summary>
	/// Frees the storage once and zeroes the three pointers.
	/// </summary>
	internal static unsafe void dgk(std.ls* a)
	{
		if (*(int *)a != 0)
		{
			fpn((_Container_base0*)a);
			delete(*(int *)a);
			*(int *)a = 0;
			*(int *)((int)a + 4) = 0;
			*(int *)((int)a + 8) = 0;
		}
	}

	/// <summary>
	/// Frees the storage once and zeroes the three pointers.
	/// </summary>
	internal static unsafe void dgm(std.lt* a)
	{
		if (*(int *)a != 0)
		{
			fpn((_Container_base0*)a);
			delete(*(int *)a);
			*(int *)a = 0;
			*(int *)((int)a + 4) = 0;
			*(int *)((int)a + 8) = 0;
		}
	}

	/// <summary>
	/// Zeroes both words before die runs, then stores its result as the first word.
	/// </summary>
	internal static unsafe std.ms* dgq(std.ms* a, std.mr* A_0)
	{
		*(int *)a = 0;
		*(int *)((int)a + 4) = 0;
		*(int *)a = (int)die((std.ms*)a, 0, null);
		return a;
	}

	/// <summary>
	/// Frees a single node.
	/// </summary>
	internal static unsafe void dgr(std.ms* a, std.mu* _Pnode)
	{
		delete((void*)_Pnode);
	}

	internal static unsafe void dgu(std.mw* a, std.my* _Pnode)
	{
		delete((void*)_Pnode);
	}

	internal static unsafe void dgx(std.na* a, std.nc* _Pnode)
	{
		delete((void*)_Pnode);
	}

	internal static unsafe void dha(std.ng* a, std.nf* _Pnode)
	{
		delete((void*)_Pnode);
	}

	internal static unsafe void dhd(std.nj* a, std.ni* _Pnode)
	{
		delete((void*)_Pnode);
	}

	internal static unsafe void dhf(std.nn* a, std.nm* _Pnode)
	{
		delete((void*)_Pnode);
	}

	/// <summary>
	/// Maps _Mode bits to a state word. Bit 1 clear starts the state at 4, otherwise at 0. Bit 2
	/// clear adds 2, bit 8 adds 8, and bit 4 adds 0x10. For example, _Mode 0 gives 6, _Mode 1 gives
	/// 2, and _Mode 3 gives 0.
	/// </summary>
	internal static unsafe int dhi(std.lf* a, int _Mode)
	{
		int state = 0;
		int initial;
		if ((_Mode & 1) != 0)
			initial = state;
		else
			initial = 4;
		state = initial;
		if ((_Mode & 2) == 0)
			state = state | 2;
		if ((_Mode & 8) != 0)
			state = state | 8;
		if ((_Mode & 4) != 0)
			state = state | 0x10;
		return state;
	}

	internal static unsafe void dhl(std.oa* a, std.nz* _Pnode)
	{
		delete((void*)_Pnode);
	}

	internal static unsafe void dho(std.od* a, std.oc* _Pnode)
	{
		delete((void*)_Pnode);
	}

	/// <summary>
	/// Stores _Parg as the first word and returns a.
	/// </summary>
	internal static unsafe std.lp* dhr(std.lp* a, Manager.MEP_FILE_INFO* _Parg, std._Container_base0* _Pvector)
	{
		*(int *)a = (int)_Parg;
		return a;
	}

	/// <summary>
	/// Stores the node pointer as the first word and returns a. The same applies in the helpers
	/// through did.
	/// </summary>
	internal static unsafe std.oe* dhw(std.oe* a, std.nf* _Pnode, std.of* _Plist)
	{
		*(int *)a = (int)_Pnode;
		return a;
	}

	internal static unsafe std.oh* dhx(std.oh* a, std.nz* _Pnode, std.og* _Plist)
	{
		*(int *)a = (int)_Pnode;
		return a;
	}

	internal static unsafe std.oi* dhy(std.oi* a, std.ni* _Pnode, std.oj* _Plist)
	{
		*(int *)a = (int)_Pnode;
		return a;
	}

	internal static unsafe std.ol* dhz(std.ol* a, std.oc* _Pnode, std.ok* _Plist)
	{
		*(int *)a = (int)_Pnode;
		return a;
	}

	internal static unsafe std.jq* dia(std.jq* a, std.my* _Pnode, std.mx* _Plist)
	{
		*(int *)a = (int)_Pnode;
		return a;
	}

	internal static unsafe std.js* dib(std.js* a, std.nc* _Pnode, std.nb* _Plist)
	{
		*(int *)a = (int)_Pnode;
		return a;
	}

	internal static unsafe std.jo* dic(std.jo* a, std.mu* _Pnode, std.mt* _Plist)
	{
		*(int *)a = (int)_Pnode;
		return a;
	}

	internal static unsafe std.om* did(std.om* a, std.nm* _Pnode, std.no* _Plist)
	{
		*(int *)a = (int)_Pnode;
		return a;
	}

	/// <summary>
	/// Same tree walk, calling cdt(pair, true, 0) on the string pair at node offset 16 before each
	/// free.
	/// </summary>
	internal static unsafe void dil(std.lb* a, std.nm* _Rootnode)
	{
		std.nm *next = _Rootnode;
		if (*((sbyte *)_Rootnode + 13) == 0)
		{
			do
			{
				dil(a, *(std.nm* *)((byte *)next + 8));
				next = *(std.nm* *)next;
				std.lr *pair = (std.lr*)((byte *)_Rootnode + 16);
				cdt((std.bb*)pair, true, 0);
				delete((void*)_Rootnode);
				_Rootnode = next;
			}
			while (*((sbyte *)next + 13) == 0);
		}
	}

	/// <summary>
	/// Writes the key into the first word, then fills the work value at offset 4 from _Val2 through
	/// cxg.
	/// </summary>
	internal static unsafe std.kh* dix(std.kh* a, uint* _Val1, Manager.MEP_MTL_VS_WORK* _Val2)
	{
		*(int *)a = *(int *)_Val1;
		cxg((Manager.MEP_MTL_VS_WORK*)((byte *)a + 4), _Val2);
		return a;
	}

	/// <summary>
	/// djo builds a node from _Val. The node and its value at offset 16 then go to djp with false,
	/// which writes its result into b.
	/// </summary>
	internal static unsafe std.ov* diy(std.lh* a, std.ov* b, std.kh* _Val)
	{
		std.nz *node = djo((std.mf*)a, _Val);
		std.lm *value = (std.lm*)((byte *)node + 16);
		djp(a, b, false, value, node);
		return b;
	}

	/// <summary>
	/// Builds a node with djq, then hands it and its value at offset 16 to djr with false.
	/// </summary>
	internal static unsafe std.ow* dja(std.lj* a, std.ow* b, std.ki* _Val)
	{
		std.oc *node = djq((std.mg*)a, _Val);
		std.lo *value = (std.lo*)((byte *)node + 16);
		djr(a, b, false, value, node);
		return b;
	}

	/// <summary>
	/// Allocates _Count 44-byte nodes. The limit 97612893 keeps _Count*44 within 32 bits
	/// (97612893*44 = 4294967292). A count above it, or a failed allocation, calls fpq and returns
	/// null. A count of 0 returns null without calling fpq.
	/// </summary>
	internal static unsafe std.nf* dje(uint _Count, std.nf* __unnamed001)
	{
		void* memory = null;
		if (_Count != 0)
		{
			if (_Count <= 97612893u)
				memory = @new(_Count * 44u);
			if (memory == null)
			{
				fpq();
				return null;
			}
		}
		return (std.nf*)memory;
	}

	/// <summary>
	/// The same pattern for 36-byte nodes; 119304647*36 = 4294967292.
	/// </summary>
	internal static unsafe std.ni* djf(uint _Count, std.ni* __unnamed001)
	{
		void* memory = null;
		if (_Count != 0)
		{
			if (_Count <= 119304647u)
				memory = @new(_Count * 36u);
			if (memory == null)
			{
				fpq();
				return null;
			}
		}
		return (std.ni*)memory;
	}

	/// <summary>
	/// The same pattern for 44-byte nodes, with the same limit as dje.
	/// </summary>
	internal static unsafe std.nm* djg(uint _Count, std.nm* __unnamed001)
	{
		void* memory = null;
		if (_Count != 0)
		{
			if (_Count <= 97612893u)
				memory = @new(_Count * 44u);
			if (memory == null)
			{
				fpq();
				return null;
			}
		}
		return (std.nm*)memory;
	}

	/// <summary>
	/// The same pattern for 80-byte nodes; 53687091*80 = 4294967280.
	/// </summary>
	internal static unsafe std.nz* djh(uint _Count, std.nz* __unnamed001)
	{
		void* memory = null;
		if (_Count != 0)
		{
			if (_Count <= 53687091u)
				memory = @new(_Count * 80u);
			if (memory == null)
			{
				fpq();
				return null;
			}
		}
		return (std.nz*)memory;
	}

	/// <summary>
	/// The same pattern for 68-byte nodes; 63161283*68 = 4294967244.
	/// </summary>
	internal static unsafe std.oc* dji(uint _Count, std.oc* __unnamed001)
	{
		void* memory = null;
		if (_Count != 0)
		{
			if (_Count <= 63161283u)
				memory = @new(_Count * 68u);
			if (memory == null)
			{
				fpq();
				return null;
			}
		}
		return (std.oc*)memory;
	}

	/// <summary>
	/// Compares _Count characters as unsigned 16-bit values and returns at the first difference.
	/// For example, 'a' (97) against 'b' (98) gives -1. A count of 0, or equal prefixes, gives 0.
	/// </summary>
	internal static unsafe int dlh(char* _First1, char* _First2, uint _Count)
	{
		char *left = _First1;
		char *right = _First2;
		for (uint i = _Count; i > 0; i--)
		{
			if (*(ushort *)left != *(ushort *)right)
				return *(ushort *)left >= *(ushort *)right ? 1 : -1;
			left++;
			right++;
		}
		return 0;
	}

	/// <summary>
	/// Takes _Right's length from offset 16 and its characters under the capacity rule. It then
	/// compares all of a (from 0 to a's length at 16) with them through the five-argument dli.
	/// </summary>
	internal static unsafe int dli(std.bb* a, std.bb* _Right)
	{
		char *text;
		uint length = *(uint *)((int)_Right + 16);
		if (8 <= *(uint *)((int)_Right + 20))
			text = *(char **)_Right;
		else
			text = (char *)_Right;
		return dli(a, 0, *(uint *)((int)a + 16), text, length);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dlj(std.bb *_Left, std.bb *_Right)
	{
		char *text;
		uint length = *(uint *)((int)_Right + 16);
		if (8 <= *(uint *)((int)_Right + 20))
			text = *(char **)_Right;
		else
			text = (char *)_Right;
		// True only when _Left compares below _Right, that is, when dli returns a negative value.
		return dli(_Left, 0, *(uint *)((int)_Left + 16), text, length) >= 0 ? false : true;
	}
}
