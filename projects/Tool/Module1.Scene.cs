/*
 * Low-level helpers that work on raw 32-bit memory layouts, reaching every field by a byte offset
 * and storing pointers as int. Most of them handle three-pointer containers (start at offset 0,
 * the position the clear routines reset at 4, and the one they free against at 8); they count,
 * shrink, clear or free these, and walk nested elements to release them. Other helpers pick
 * sampling points for sorting, build pixel shaders, classify points against a plane and count
 * root-motion keys. They also allocate and release a pair of depth textures and read or write
 * Scene fields. ffa and ffc push a subset's camera matrices and resources to the Manager before it
 * is drawn.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

using std;
using Mix.Tool.Win32;
using Mix.Tool.Win32.Graphics;
using static Mix.Tool.Win32.Graphics.OptimizeMesh;
using TYPE = Mix.Tool.Win32.Object.TYPE;
using DepthTextureHelper = Mix.Tool.Win32.Graphics.Scene.DepthTextureHelper;


internal partial class Module1
{
	/// <summary>
	/// Divides the byte span from the start pointer to the pointer at offset 8 by 16. For example,
	/// a start of 0x1000 and an offset-8 value of 0x1040 give 4.
	/// </summary>
	internal unsafe static uint ewu(
		zk* vector
		)
	{
		return (uint)((*(int*)((nint)vector + 8) - *(int*)vector) >> 4);
	}
	/// <summary>
	/// Frees the buffer and then zeroes all three pointers, so a second call sees a null start and
	/// does nothing. The elements are not walked before delete, so this only fits element types
	/// that need no cleanup.
	/// </summary>
	internal unsafe static void ewx(
		zk* vector
		)
	{
		if (*(int*)vector != 0)
		{
			// fpn is called on every container in this file before its buffer is freed or its
			// contents are reset.
			fpn((_Container_base0*)vector);
			delete((void*)*(int*)vector);
			*(int*)vector = 0;
			*(int*)((nint)vector + 4) = 0;
			*(int*)((nint)vector + 8) = 0;
		}
	}
	/// <summary>
	/// Copies the pointer at offset 4 into the caller's result slot and returns that slot. Nothing
	/// is allocated.
	/// </summary>
	internal unsafe static zy* ewy(
		uo* vector,
		zy* result
		)
	{
		*(int*)result = *(int*)((nint)vector + 4);
		return result;
	}
	/// <summary>
	/// Like ewx, but eyc first releases each O_MATERIAL_BLOCK from start to offset 4, before the
	/// buffer goes.
	/// </summary>
	internal unsafe static void exa(
		uo* vector
		)
	{
		if (*(int*)vector != 0)
		{
			fpn((_Container_base0*)vector);
			// The element range must be released while the buffer is still allocated, because eyc
			// reads from it.
			eyc(vector, (O_MATERIAL_BLOCK*)*(int*)vector, (O_MATERIAL_BLOCK*)*(int*)((nint)vector + 4));
			delete((void*)*(int*)vector);
			*(int*)vector = 0;
			*(int*)((nint)vector + 4) = 0;
			*(int*)((nint)vector + 8) = 0;
		}
	}
	internal unsafe static void exb(
		zi* vector,
		OptimizeMesh.VERTEX* _First,
		OptimizeMesh.VERTEX* _Last
		)
	{
	}
	/// <summary>
	/// Same free-and-zero pattern as ewx, with no per-element cleanup.
	/// </summary>
	internal unsafe static void exd(
		zi* vector
		)
	{
		if (*(int*)vector != 0)
		{
			fpn((_Container_base0*)vector);
			delete((void*)*(int*)vector);
			*(int*)vector = 0;
			*(int*)((nint)vector + 4) = 0;
			*(int*)((nint)vector + 8) = 0;
		}
	}
	/// <summary>
	/// Walks SUBSET records, which are 56 bytes each, and tidies the zj vector that sits 44 bytes
	/// into each one. An empty range (_First == _Last) skips the loop entirely.
	/// </summary>
	internal unsafe static void exe(
		qb* vector,
		SUBSET* _First,
		SUBSET* _Last
		)
	{
		SUBSET* current = _First;
		if (_First != _Last)
		{
			do
			{
				TidyZjVector((zj*)((nint)current + 44));
				current = (SUBSET*)((nint)current + 56);
			}
			while (current != _Last);
		}
	}
	/// <summary>
	/// Releases the nested vectors of each SUBSET through exe, and only then deletes the outer
	/// buffer and zeroes its three pointers.
	/// </summary>
	internal unsafe static void exg(
		qb* vector
		)
	{
		if (*(int*)vector != 0)
		{
			fpn((_Container_base0*)vector);
			exe(vector, (SUBSET*)*(int*)vector, (SUBSET*)*(int*)((nint)vector + 4));
			delete((void*)*(int*)vector);
			*(int*)vector = 0;
			*(int*)((nint)vector + 4) = 0;
			*(int*)((nint)vector + 8) = 0;
		}
	}
	/// <summary>
	/// Returns the pointer at offset 4 through result, the same way ewy does.
	/// </summary>
	internal unsafe static aai* exh(
		el* vector,
		aai* result
		)
	{
		*(int*)result = *(int*)((nint)vector + 4);
		return result;
	}
	/// <summary>
	/// Each O_MATERIAL is 24 bytes and holds a uo vector at offset 4. exa frees that inner vector,
	/// including its material blocks.
	/// </summary>
	internal unsafe static void exi(
		el* vector,
		O_MATERIAL* _First,
		O_MATERIAL* _Last
		)
	{
		O_MATERIAL* current = _First;
		if (_First != _Last)
		{
			do
			{
				exa((uo*)((nint)current + 4));
				current = (O_MATERIAL*)((nint)current + 24);
			}
			while (current != _Last);
		}
	}
	/// <summary>
	/// This is a three-level teardown: materials, then their block vectors, then each block through
	/// euq. After that the outer buffer is deleted.
	/// </summary>
	internal unsafe static void exk(
		el* vector
		)
	{
		if (*(int*)vector != 0)
		{
			fpn((_Container_base0*)vector);
			exi(vector, (O_MATERIAL*)*(int*)vector, (O_MATERIAL*)*(int*)((nint)vector + 4));
			delete((void*)*(int*)vector);
			*(int*)vector = 0;
			*(int*)((nint)vector + 4) = 0;
			*(int*)((nint)vector + 8) = 0;
		}
	}
	/// <summary>
	/// Moves the pointer at offset 4 back by _Count 8-byte elements without destroying anything.
	/// For example, _Count 3 moves it back 24 bytes. The caller must keep _Count no larger than the
	/// current element count, because nothing here checks it.
	/// </summary>
	internal unsafe static void exl(
		zm* vector,
		uint _Count
		)
	{
		O_INDEX_INFO* newLast = (O_INDEX_INFO*)(*(int*)((nint)vector + 4) - (int)(_Count << 3));
		*(int*)((nint)vector + 4) = (int)newLast;
	}
	internal unsafe static void exn(
		zm* vector
		)
	{
		if (*(int*)vector != 0)
		{
			fpn((_Container_base0*)vector);
			delete((void*)*(int*)vector);
			*(int*)vector = 0;
			*(int*)((nint)vector + 4) = 0;
			*(int*)((nint)vector + 8) = 0;
		}
	}
	/// <summary>
	/// Same as exl, but for 12-byte O_BONE_POLYGON_INFO records. For example, _Count 2 moves the
	/// pointer back 24 bytes.
	/// </summary>
	internal unsafe static void exo(
		zn* vector,
		uint _Count
		)
	{
		O_BONE_POLYGON_INFO* newLast = (O_BONE_POLYGON_INFO*)(*(int*)((nint)vector + 4) - (int)(_Count * 12));
		*(int*)((nint)vector + 4) = (int)newLast;
	}
	internal unsafe static void exq(
		zn* vector
		)
	{
		if (*(int*)vector != 0)
		{
			fpn((_Container_base0*)vector);
			delete((void*)*(int*)vector);
			*(int*)vector = 0;
			*(int*)((nint)vector + 4) = 0;
			*(int*)((nint)vector + 8) = 0;
		}
	}
	internal unsafe static void ext(
		zo* vector
		)
	{
		if (*(int*)vector != 0)
		{
			fpn((_Container_base0*)vector);
			delete((void*)*(int*)vector);
			*(int*)vector = 0;
			*(int*)((nint)vector + 4) = 0;
			*(int*)((nint)vector + 8) = 0;
		}
	}
	internal unsafe static void exy(
		zq* vector
		)
	{
		if (*(int*)vector != 0)
		{
			fpn((_Container_base0*)vector);
			delete((void*)*(int*)vector);
			*(int*)vector = 0;
			*(int*)((nint)vector + 4) = 0;
			*(int*)((nint)vector + 8) = 0;
		}
	}
	internal unsafe static void eya(
		zr* vector
		)
	{
		if (*(int*)vector != 0)
		{
			fpn((_Container_base0*)vector);
			delete((void*)*(int*)vector);
			*(int*)vector = 0;
			*(int*)((nint)vector + 4) = 0;
			*(int*)((nint)vector + 8) = 0;
		}
	}
	/// <summary>
	/// Steps through 88-byte O_MATERIAL_BLOCK records and passes each one to euq. Nothing is freed
	/// here; exa deletes the storage afterwards.
	/// </summary>
	internal unsafe static void eyc(
		uo* vector,
		O_MATERIAL_BLOCK* _First,
		O_MATERIAL_BLOCK* _Last
		)
	{
		O_MATERIAL_BLOCK* current = _First;
		if (_First != _Last)
		{
			do
			{
				euq(current);
				current = (O_MATERIAL_BLOCK*)((nint)current + 88);
			}
			while (current != _Last);
		}
	}
	/// <summary>
	/// Destroys every POLYGON currently held and resets offset 4 to the start, keeping the buffer.
	/// It then hands the new range to eys, tagged as a forward range.
	/// </summary>
	internal unsafe static void eyo(
		es* vector,
		yv _First,
		yv _Last
		)
	{
		fpn((_Container_base0*)vector);
		// The old elements must be destroyed before offset 4 is reset, because afterwards the
		// range start..offset 4 would be empty and they could no longer be reached.
		PolygonVectorDestroyRange(vector, (POLYGON*)*(int*)vector, (POLYGON*)*(int*)((nint)vector + 4));
		*(int*)((nint)vector + 4) = *(int*)vector;
		forward_iterator_tag _Iter_cat = default(forward_iterator_tag);
		eys(vector, _First, _Last, _Iter_cat);
	}
	/// <summary>
	/// Chooses sampling points in 12-byte records for fal. Up to 40 elements, it uses the single
	/// triple (_First, _Mid, _Last). Above 40, it uses three spread-out triples and then a fourth
	/// triple made of their centres, the median-of-nine pattern.
	/// </summary>
	internal unsafe static void ezp(
		O_BONE_POLYGON_INFO* _First,
		O_BONE_POLYGON_INFO* _Mid,
		O_BONE_POLYGON_INFO* _Last,
		O_BONE_POLYGON_INFO _Pred
		)
	{
		int _Count;
		O_BONE_POLYGON_INFO* _Last2;
		int _Count0;
		uint _Count00;
		int count = (int)(((nint)_Last - (nint)_First) / 12);
		if (40 < count)
		{
			// Worked example with count 81: _Count00 = 82/8 = 10, so _Count = 120 bytes (10
			// records) and _Count0 = 240 bytes (20 records). The triples are First/+10/+20,
			// Mid-10/Mid/Mid+10, Last-20/Last-10/Last, and finally First+10/Mid/Last-10.
			_Count00 = (uint)((count + 1) / 8);
			_Count0 = (int)_Count00 * 24;
			_Count = (int)_Count00 * 12;
			fal(_First, (O_BONE_POLYGON_INFO*)((nint)_First + _Count), (O_BONE_POLYGON_INFO*)(_Count0 + (nint)_First), _Pred);
			fal((O_BONE_POLYGON_INFO*)((nint)_Mid - _Count), _Mid, (O_BONE_POLYGON_INFO*)(_Count + (nint)_Mid), _Pred);
			_Last2 = (O_BONE_POLYGON_INFO*)((nint)_Last - _Count);
			fal((O_BONE_POLYGON_INFO*)((nint)_Last - _Count0), _Last2, _Last, _Pred);
			fal((O_BONE_POLYGON_INFO*)((nint)_First + _Count), _Mid, _Last2, _Pred);
		}
		else
		{
			fal(_First, _Mid, _Last, _Pred);
		}
	}
	/// <summary>
	/// Same sampling scheme as ezp, applied to 56-byte O_BONE_POLYGON records with fan. The step
	/// sizes are 56 and 112 bytes per _Count00.
	/// </summary>
	internal unsafe static void ezs(
		O_BONE_POLYGON* _First,
		O_BONE_POLYGON* _Mid,
		O_BONE_POLYGON* _Last,
		O_BONE_POLYGON _Pred
		)
	{
		int _Count;
		O_BONE_POLYGON* _Last2;
		int _Count0;
		uint _Count00;
		int count = (int)(((nint)_Last - (nint)_First) / 56);
		if (40 < count)
		{
			_Count00 = (uint)((count + 1) / 8);
			_Count0 = (int)_Count00 * 112;
			_Count = (int)_Count00 * 56;
			fan(_First, (O_BONE_POLYGON*)((nint)_First + _Count), (O_BONE_POLYGON*)(_Count0 + (nint)_First), _Pred);
			fan((O_BONE_POLYGON*)((nint)_Mid - _Count), _Mid, (O_BONE_POLYGON*)(_Count + (nint)_Mid), _Pred);
			_Last2 = (O_BONE_POLYGON*)((nint)_Last - _Count);
			fan((O_BONE_POLYGON*)((nint)_Last - _Count0), _Last2, _Last, _Pred);
			fan((O_BONE_POLYGON*)((nint)_First + _Count), _Mid, _Last2, _Pred);
		}
		else
		{
			fan(_First, _Mid, _Last, _Pred);
		}
	}
	internal unsafe static PixelShader* fax(
		void* pBuffer, 
		uint bufferSize
		)
	{
		PixelShader* ptr = (PixelShader*)@new(28u);
		// flag is set only after fay returns. If fay throws, the finally block deletes the
		// allocation so it does not leak, and the exception carries on to the caller.
		bool flag = false;
		PixelShader* result;
		try
		{
			if (ptr != null)
			{
				result = fay(ptr, pBuffer, bufferSize);
				flag = true;
			}
			else
			{
				result = null;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete((void*)ptr);
			}
		}
		return result;
	}
	/// <summary>
	/// Returns the device shader pointer stored at offset 24. It stays whatever fbd last set, so it
	/// can be null or stale.
	/// </summary>
	internal unsafe static IDirect3DPixelShader9* fbb(
		PixelShader* shader
		)
	{
		return (IDirect3DPixelShader9*)*(int*)((nint)shader + 24);
	}
	/// <summary>
	/// Builds the device shader from the bytecode pointer at offset 12 through the Manager, and
	/// stores it at offset 24. If there is no Manager instance, offset 24 is left unchanged.
	/// </summary>
	internal unsafe static void fbd(
		PixelShader* shader
		)
	{
		Manager* manager = Manager_GetInstance();
		if (manager != null)
		{
			byte* pFunction = (byte*)*(int*)((nint)shader + 12);
			*(int*)((nint)shader + 24) = (int)czs(manager, (void*)pFunction);
		}
	}
	internal unsafe static TYPE fbe(
		PixelShader* shader
		)
	{
		return (TYPE)64u;
	}
	/// <summary>
	/// Computes the plane equation a*x + b*y + c*z + d for the point p and compares it with the
	/// tolerance at offset 4 of the divider. The result is 1 when above the tolerance, 2 when below
	/// its negative, and 0 inside the band.
	/// </summary>
	internal unsafe static int fbj(
		PolygonDivider* divider,
		D3DXVECTOR3* p,
		PLANE* plane
		)
	{
		float distance =
			(*(float*)((nint)p + 4) * *(float*)((nint)plane + 4) + *(float*)p * *(float*)plane + *(float*)((nint)p + 8) * *(float*)((nint)plane + 8) + *(float*)((nint)plane + 12));
		float threshold = *(float*)((nint)divider + 4);
		int result;
		// For example, with threshold 0.1, distance 0.5 gives 1, -0.5 gives 2, and -0.05 gives 0.
		// A distance exactly equal to ±threshold counts as 0.
		if (distance > threshold)
		{
			result = 1;
		}
		else if (distance < -threshold)
		{
			result = 2;
		}
		else
		{
			result = 0;
		}
		return result;
	}
	internal unsafe static TYPE fbl(
		PolygonDivider* divider
		)
	{
		return (TYPE)113u;
	}
	/// <summary>
	/// Destroys the quaternion key vector at offset 4 and the vector key vector at offset 16.
	/// </summary>
	internal unsafe static void fbq(
		RootMotionCurve* curve
		)
	{
		QuaternionKeyVector_Destroy((tc*)((nint)curve + 4));
		VectorKeyVector_Destroy((tb*)((nint)curve + 16));
	}
	/// <summary>
	/// Counts 20-byte quaternion keys as (offset 8 - offset 4) / 20. For example, a span of 100
	/// bytes gives 5 keys.
	/// </summary>
	internal unsafe static uint fbs(
		RootMotionCurve* curve
		)
	{
		return (uint)((*(int*)((nint)curve + 4 + 4) - *(int*)((nint)curve + 4)) / 20);
	}
	/// <summary>
	/// Counts 16-byte vector keys from the vector at offset 16. For example, a span of 64 bytes
	/// gives 4 keys.
	/// </summary>
	internal unsafe static uint fbu(
		RootMotionCurve* curve
		)
	{
		return (uint)((*(int*)((nint)curve + 16 + 4) - *(int*)((nint)curve + 16)) >> 4);
	}
	/// <summary>
	/// Returns true when either key vector has at least one key, using the same arithmetic as fbs
	/// and fbu.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fbv(
		RootMotionCurve* curve
		)
	{
		bool result;
		if ((uint)((*(int*)((nint)curve + 4 + 4) - *(int*)((nint)curve + 4)) / 20) > 0 || (uint)((*(int*)((nint)curve + 16 + 4) - *(int*)((nint)curve + 16)) >> 4) > 0)
		{
			result = true;
		}
		else
		{
			result = false;
		}
		return result;
	}
	internal unsafe static TYPE fca(
		RootMotionCurve* curve
		)
	{
		return (TYPE)101u;
	}
	/// <summary>
	/// fcb and fcd just forward to the freeing routines fci and fcm.
	/// </summary>
	internal unsafe static void fcb(
		abs* vector
		)
	{
		fci(vector);
	}
	internal unsafe static void fcd(
		abt* vector
		)
	{
		fcm(vector);
	}
	/// <summary>
	/// Divides the start-to-offset-8 span by 24. For example, 72 bytes gives 3.
	/// </summary>
	internal unsafe static uint fcf(
		abs* vector
		)
	{
		return (uint)((*(int*)((nint)vector + 8) - *(int*)vector) / 24);
	}
	internal unsafe static void fci(
		abs* vector
		)
	{
		if (*(int*)vector != 0)
		{
			fpn((_Container_base0*)vector);
			delete((void*)*(int*)vector);
			*(int*)vector = 0;
			*(int*)((nint)vector + 4) = 0;
			*(int*)((nint)vector + 8) = 0;
		}
	}
	/// <summary>
	/// Divides the same span by 16 using a shift. For example, 48 bytes gives 3.
	/// </summary>
	internal unsafe static uint fcj(
		abt* vector
		)
	{
		return (uint)((*(int*)((nint)vector + 8) - *(int*)vector) >> 4);
	}
	internal unsafe static void fcm(
		abt* vector
		)
	{
		if (*(int*)vector != 0)
		{
			fpn((_Container_base0*)vector);
			delete((void*)*(int*)vector);
			*(int*)vector = 0;
			*(int*)((nint)vector + 4) = 0;
			*(int*)((nint)vector + 8) = 0;
		}
	}
	/// <summary>
	/// Releases the two texture slots at offsets 8 and 12 of the helper. Each non-null slot goes
	/// through che, at the slot value plus 4, and is then set to zero, so calling this again does
	/// nothing.
	/// </summary>
	internal unsafe static void fcq(
		DepthTextureHelper* helper
		)
	{
		DepthTextureHelper* ptr = (DepthTextureHelper*)((nint)helper + 8);
		uint num = 2u;
		do
		{
			uint num2 = (uint)(*(int*)ptr);
			if (num2 != 0u)
			{
				che(num2 + 4u);
				*(int*)ptr = 0;
			}
			ptr = (DepthTextureHelper*)((nint)ptr + 4);
			num -= 1u;
		}
		while (num > 0u);
	}
	/// <summary>
	/// Creates one texture per slot at offsets 8 and 12 in the given format, and returns false at
	/// the first failure. A failure on the second slot leaves the first slot set, so callers should
	/// run fcq before retrying. If there is no Manager, both slots are left as they were.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fcr(
		DepthTextureHelper* helper,
		_D3DFORMAT d3dFormat
		)
	{
		Manager* manager = Manager_GetInstance();
		bool result;
		if (manager == null)
		{
			result = false;
		}
		else
		{
			DepthTextureHelper* ptr = (DepthTextureHelper*)((nint)helper + 8);
			uint num = 0u;
			result = true;
			do
			{
				TargetTexture* ptr2 = dak(manager, d3dFormat);
				*(int*)ptr = (int)ptr2;
				if (ptr2 == null)
				{
					result = false;
					break;
				}
				num += 1u;
				ptr = (DepthTextureHelper*)((nint)ptr + 4);
			}
			while (num < 2u);
		}
		return result;
	}
	/// <summary>
	/// These getters return pointers into the Scene rather than copies, so callers change the
	/// colours in place. Each colour takes 16 bytes.
	/// </summary>
	internal unsafe static D3DXVECTOR4* Scene_GetBackgroundColor(
		Scene* scene
		)
	{
		return (D3DXVECTOR4*)((nint)scene + 24);
	}
	internal unsafe static D3DXVECTOR4* Scene_GetGridColor(
		Scene* scene
		)
	{
		return (D3DXVECTOR4*)((nint)scene + 40);
	}
	internal unsafe static float Scene_GetGridPitch(
		Scene* scene
		)
	{
		return *(float*)((nint)scene + 56);
	}
	/// <summary>
	/// Stores the pitch and calls ffe only when the value actually changes, so setting the same
	/// pitch twice does no extra work. NaN never compares equal to itself, so a NaN pitch triggers
	/// ffe every time.
	/// </summary>
	internal unsafe static void Scene_SetGridPitch(
		Scene* scene,
		float pitch
		)
	{
		if (*(float*)((nint)scene + 56) != pitch)
		{
			*(float*)((nint)scene + 56) = pitch;
			ffe(scene);
		}
	}
	internal unsafe static float Scene_GetGridExtent(
		Scene* scene
		)
	{
		return *(float*)((nint)scene + 60);
	}
	/// <summary>
	/// Same compare-then-refresh rule as Scene_SetGridPitch, applied to the extent at offset 60.
	/// </summary>
	internal unsafe static void Scene_SetGridExtent(
		Scene* scene,
		float extent
		)
	{
		if (*(float*)((nint)scene + 60) != extent)
		{
			*(float*)((nint)scene + 60) = extent;
			ffe(scene);
		}
	}
	internal unsafe static D3DXVECTOR4* Scene_GetTextColor(
		Scene* scene
		)
	{
		return (D3DXVECTOR4*)((nint)scene + 76);
	}
	internal unsafe static D3DXVECTOR4* Scene_GetViewVolumeColor(
		Scene* scene
		)
	{
		return (D3DXVECTOR4*)((nint)scene + 92);
	}
	internal unsafe static D3DXVECTOR4* Scene_GetBoneColor(
		Scene* scene
		)
	{
		return (D3DXVECTOR4*)((nint)scene + 108);
	}
	internal unsafe static D3DXVECTOR4* Scene_GetKinematicCharacterColor(
		Scene* scene
		)
	{
		return (D3DXVECTOR4*)((nint)scene + 124);
	}
	internal unsafe static D3DXVECTOR4* Scene_GetSensorColor(
		Scene* scene
		)
	{
		return (D3DXVECTOR4*)((nint)scene + 140);
	}
	internal unsafe static D3DXVECTOR4* Scene_GetCollisionColor(
		Scene* scene
		)
	{
		return (D3DXVECTOR4*)((nint)scene + 156);
	}
	internal unsafe static D3DXVECTOR4* Scene_GetJointAxisColor(
		Scene* scene
		)
	{
		return (D3DXVECTOR4*)((nint)scene + 172);
	}
	internal unsafe static D3DXVECTOR4* Scene_GetJointBallColor(
		Scene* scene
		)
	{
		return (D3DXVECTOR4*)((nint)scene + 188);
	}
	internal unsafe static D3DXVECTOR4* Scene_GetJointLimitColor(
		Scene* scene
		)
	{
		return (D3DXVECTOR4*)((nint)scene + 204);
	}
	internal unsafe static float Scene_GetJointScale(
		Scene* scene
		)
	{
		return *(float*)((nint)scene + 220);
	}
	/// <summary>
	/// Clamps negative values to 0. For example, -2 is stored as 0 and 1.5 is stored unchanged. NaN
	/// fails the comparison and is stored as it is.
	/// </summary>
	internal unsafe static void Scene_SetJointScale(
		Scene* scene,
		float scale
		)
	{
		float num;
		if (0.0 > scale)
		{
			num = 0f;
		}
		else
		{
			num = scale;
		}
		*(float*)((nint)scene + 220) = num;
	}
	internal unsafe static D3DXVECTOR4* Scene_GetSelectedColor(
		Scene* scene
		)
	{
		return (D3DXVECTOR4*)((nint)scene + 224);
	}
	internal unsafe static float Scene_GetAxisScale(
		Scene* scene
		)
	{
		return *(float*)((nint)scene + 240);
	}
	/// <summary>
	/// Same clamping as Scene_SetJointScale, for the axis scale at offset 240.
	/// </summary>
	internal unsafe static void Scene_SetAxisScale(
		Scene* scene,
		float scale
		)
	{
		float num;
		if (0.0 > scale)
		{
			num = 0f;
		}
		else
		{
			num = scale;
		}
		*(float*)((nint)scene + 240) = num;
	}
	internal unsafe static D3DXVECTOR4* Scene_GetAmbientColor(
		Scene* scene
		)
	{
		return (D3DXVECTOR4*)((nint)scene + 244);
	}
	internal unsafe static D3DXMATRIX* Scene_GetLightPoseMatrix(
		Scene* scene
		)
	{
		return (D3DXMATRIX*)((nint)scene + 288);
	}
	internal unsafe static D3DXQUATERNION* Scene_GetLightPose(
		Scene* scene
		)
	{
		return (D3DXQUATERNION*)((nint)scene + 352);
	}
	internal unsafe static D3DXVECTOR4* Scene_GetLightDiffuseColor(
		Scene* scene
		)
	{
		return (D3DXVECTOR4*)((nint)scene + 260);
	}
	internal unsafe static float Scene_GetLightScale(
		Scene* scene
		)
	{
		return *(float*)((nint)scene + 368);
	}
	/// <summary>
	/// Unlike the joint and axis scales, the light scale is stored without clamping.
	/// </summary>
	internal unsafe static void Scene_SetLightScale(
		Scene* scene,
		float scale
		)
	{
		*(float*)((nint)scene + 368) = scale;
	}
	/// <summary>
	/// Detaches any current draw object by calling fhg with null, stores the new one, and attaches
	/// it to this scene. It then zeroes the two fields at offsets 400 and 404.
	/// </summary>
	internal unsafe static void Scene_SetDrawObject(
		Scene* scene,
		DrawObject* pDrawObject
		)
	{
		uint num = (uint)(*(int*)((nint)scene + 396));
		if (num != 0u)
		{
			// The old object has to be detached while its pointer is still readable; once offset
			// 396 is overwritten, it can no longer be reached.
			fhg(num, 0);
		}
		*(int*)((nint)scene + 396) = (int)pDrawObject;
		if (pDrawObject != null)
		{
			fhg((SceneObject*)pDrawObject, scene);
		}
		*(int*)((nint)scene + 400) = 0;
		*(int*)((nint)scene + 404) = 0;
	}
	/// <summary>
	/// Resets five vectors to empty, each keeping its buffer (ffl/ffn/ffp only move offset 4 back
	/// to the start), and clears the line helper at offset 436.
	/// </summary>
	internal unsafe static void fex(
		Scene* scene
		)
	{
		ffl((yo*)((nint)scene + 572));
		ffn((yn*)((nint)scene + 584));
		ffp((yp*)((nint)scene + 596));
		ffl((yo*)((nint)scene + 608));
		ffn((yn*)((nint)scene + 620));
		cvl((LineHelper*)((nint)scene + 436));
	}
	/// <summary>
	/// Passes the camera's two matrices to the Manager with slots 16 and 20. It also passes the
	/// subset's fields at offsets 4 and 0 with slot 32.
	/// </summary>
	internal unsafe static void ffa(
		Scene* scene,
		Manager* pManager,
		Camera* pCamera,
		BASE_SUBSET* pSubset
		)
	{
		D3DXMATRIX* matrix = cmg(pCamera);
		D3DXMATRIX* matrix2 = cmh(pCamera);
		czb(pManager, 16u, matrix);
		czb(pManager, 20u, matrix2);
		czb(pManager, 32u, *(int*)((nint)pSubset + 4), (uint)(*(int*)pSubset));
	}
	/// <summary>
	/// Binds the subset's vertex layout, buffers and shaders before czj receives the four draw
	/// values at offsets 8–20.
	/// </summary>
	internal unsafe static void ffc(
		Scene* scene,
		Manager* pManager,
		BASE_SUBSET* pSubset,
		[MarshalAs(UnmanagedType.U1)] bool bCountPrmitive
		)
	{
		bool flag = true;
		czd(pManager, (VertexLayout*)*(int*)((nint)pSubset + 24));
		czg(pManager, (VertexBuffer*)*(int*)((nint)pSubset + 36));
		czh(pManager, (IndexBuffer*)*(int*)((nint)pSubset + 40));
		cze(pManager, (VertexShader*)*(int*)((nint)pSubset + 28));
		czf(pManager, (PixelShader*)*(int*)((nint)pSubset + 32));
		czj(pManager, (uint)(*(int*)((nint)pSubset + 8)), (uint)(*(int*)((nint)pSubset + 12)), (uint)(*(int*)((nint)pSubset + 16)), (uint)(*(int*)((nint)pSubset + 20)));
		// When counting is requested, adds the offset-20 value divided by 3, using integer
		// division, to the counter at offset 632. For example, 300 adds 100 and 301 also adds 100.
		if (bCountPrmitive == flag)
		{
			*(int*)((nint)scene + 632) = *(int*)((nint)scene + 632) + (int)(((uint)(*(int*)((nint)pSubset + 20)) / (uint)3));
		}
	}
	/// <summary>
	/// ffg tests for this same constant, so the two must always change together.
	/// </summary>
	internal unsafe static TYPE fff(
		Scene* scene
		)
	{
		return (TYPE)103u;
	}
	/// <summary>
	/// Reports true for the Scene's own TYPE, and hands every other type to cgt.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ffg(
		Scene* scene,
		TYPE type
		)
	{
		bool result;
		if (type == (TYPE)103u)
		{
			result = true;
		}
		else
		{
			result = cgt((Mix.Tool.Win32.Object*)scene, type);
		}
		return result;
	}
	internal unsafe static void ffk(
		yo* vector
		)
	{
		fft(vector);
	}
	/// <summary>
	/// Empties the vector without freeing it by setting offset 4 back to the start, so the existing
	/// buffer can be reused. ffn and ffp do the same for their types.
	/// </summary>
	internal unsafe static void ffl(
		yo* vector
		)
	{
		fpn((_Container_base0*)vector);
		*(int*)((nint)vector + 4) = *(int*)vector;
	}
	internal unsafe static void ffm(
		yn* vector
		)
	{
		ffu(vector);
	}
	internal unsafe static void ffn(
		yn* vector
		)
	{
		fpn((_Container_base0*)vector);
		*(int*)((nint)vector + 4) = *(int*)vector;
	}
	internal unsafe static void ffo(
		yp* vector
		)
	{
		ffv(vector);
	}
	internal unsafe static void ffp(
		yp* vector
		)
	{
		fpn((_Container_base0*)vector);
		*(int*)((nint)vector + 4) = *(int*)vector;
	}
	/// <summary>
	/// Deletes only the pointer stored at offset 0 of the container.
	/// </summary>
	internal unsafe static void ffq(
		acl* container
		)
	{
		delete((void*)*(int*)container);
	}
	/// <summary>
	/// Zeroes both words, then stores ffz's result at offset 0. Offset 4 stays zero.
	/// </summary>
	internal unsafe static acl* ffs(
		acl* container,
		acm* _Al
		)
	{
		*(int*)container = 0;
		*(int*)((nint)container + 4) = 0;
		*(int*)container = ffz((acn*)container, 0, 0);
		return container;
	}
	/// <summary>
	/// These three free the buffer and zero all three pointers. The ffk, ffm and ffo wrappers above
	/// call them.
	/// </summary>
	internal unsafe static void fft(
		yo* vector
		)
	{
		if (*(int*)vector != 0)
		{
			fpn((_Container_base0*)vector);
			delete((void*)*(int*)vector);
			*(int*)vector = 0;
			*(int*)((nint)vector + 4) = 0;
			*(int*)((nint)vector + 8) = 0;
		}
	}
	internal unsafe static void ffu(
		yn* vector
		)
	{
		if (*(int*)vector != 0)
		{
			fpn((_Container_base0*)vector);
			delete((void*)*(int*)vector);
			*(int*)vector = 0;
			*(int*)((nint)vector + 4) = 0;
			*(int*)((nint)vector + 8) = 0;
		}
	}
	internal unsafe static void ffv(
		yp* vector
		)
	{
		if (*(int*)vector != 0)
		{
			fpn((_Container_base0*)vector);
			delete((void*)*(int*)vector);
			*(int*)vector = 0;
			*(int*)((nint)vector + 4) = 0;
			*(int*)((nint)vector + 8) = 0;
		}
	}
	/// <summary>
	/// Runs dft on the target first, then reads the length from offset 16 of the source wide
	/// string. The text pointer comes from offset 0 when the capacity at offset 20 is 8 or more;
	/// otherwise the characters are stored inside the string object itself.
	/// </summary>
	internal unsafe static void gbf(
		lf* text,
		bb* _Newstr
		)
	{
		dft(text);
		uint _Count = (uint)(*(int*)((nint)_Newstr + 16));
		char* _Ptr;
		if (8u <= (uint)(*(int*)((nint)_Newstr + 20)))
		{
			_Ptr = (char*)*(int*)_Newstr;
		}
		else
		{
			_Ptr = (char*)_Newstr;
		}
		// The count passed is the length, so the text does not need a terminating null. The last
		// argument comes from offset 60 of the target.
		dhh(text, _Ptr, _Count, *(int*)((nint)text + 60));
	}
	/// <summary>
	/// Stores _Pnode as the iterator's only field and returns the same iterator.
	/// </summary>
	internal unsafe static acd* ffy(
		acd* iterator,
		acp* _Pnode,
		aco* _Plist
		)
	{
		*(int*)iterator = (int)_Pnode;
		return iterator;
	}
	/// <summary>
	/// Same sampling scheme as ezp, for 76-byte OPACITY_SUBSET records with fgu. For example, count
	/// 81 gives steps of 760 and 1520 bytes.
	/// </summary>
	internal unsafe static void fgl(
		OPACITY_SUBSET* _First,
		OPACITY_SUBSET* _Mid,
		OPACITY_SUBSET* _Last,
		OPACITY_SUBSET _Pred
		)
	{
		int _Count;
		OPACITY_SUBSET* _Last2;
		int _Count0;
		uint _Count00;
		int count = (int)(((nint)_Last - (nint)_First) / 76);
		if (40 < count)
		{
			_Count00 = (uint)((count + 1) / 8);
			_Count0 = (int)_Count00 * 152;
			_Count = (int)_Count00 * 76;
			fgu(_First, (OPACITY_SUBSET*)((nint)_First + _Count), (OPACITY_SUBSET*)(_Count0 + (nint)_First), _Pred);
			fgu((OPACITY_SUBSET*)((nint)_Mid - _Count), _Mid, (OPACITY_SUBSET*)(_Count + (nint)_Mid), _Pred);
			_Last2 = (OPACITY_SUBSET*)((nint)_Last - _Count);
			fgu((OPACITY_SUBSET*)((nint)_Last - _Count0), _Last2, _Last, _Pred);
			fgu((OPACITY_SUBSET*)((nint)_First + _Count), _Mid, _Last2, _Pred);
		}
		else
		{
			fgu(_First, _Mid, _Last, _Pred);
		}
	}
	/// <summary>
	/// Same sampling scheme again, for 88-byte TRANSPARENCY_SUBSET records with fgw. For example,
	/// count 41 gives _Count00 5, so the steps are 440 and 880 bytes.
	/// </summary>
	internal unsafe static void fgo(
		TRANSPARENCY_SUBSET* _First,
		TRANSPARENCY_SUBSET* _Mid,
		TRANSPARENCY_SUBSET* _Last,
		TRANSPARENCY_SUBSET _Pred
		)
	{
		int _Count;
		TRANSPARENCY_SUBSET* _Last2;
		int _Count0;
		uint _Count00;
		int count = (int)(((nint)_Last - (nint)_First) / 88);
		if (40 < count)
		{
			_Count00 = (uint)((count + 1) / 8);
			_Count0 = (int)_Count00 * 176;
			_Count = (int)_Count00 * 88;
			fgw(_First, (TRANSPARENCY_SUBSET*)((nint)_First + _Count), (TRANSPARENCY_SUBSET*)(_Count0 + (nint)_First), _Pred);
			fgw((TRANSPARENCY_SUBSET*)((nint)_Mid - _Count), _Mid, (TRANSPARENCY_SUBSET*)(_Count + (nint)_Mid), _Pred);
			_Last2 = (TRANSPARENCY_SUBSET*)((nint)_Last - _Count);
			fgw((TRANSPARENCY_SUBSET*)((nint)_Last - _Count0), _Last2, _Last, _Pred);
			fgw((TRANSPARENCY_SUBSET*)((nint)_First + _Count), _Mid, _Last2, _Pred);
		}
		else
		{
			fgw(_First, _Mid, _Last, _Pred);
		}
	}
}
