/*
 * Reads and writes fields of native mesh, model, motion, motion-controller and motion-curve
 * objects at fixed byte offsets with 4-byte pointers, and manages the raw pointer and key arrays
 * those objects hold as three words at offsets 0, 4 and 8. A Motion keeps its controller at offset
 * 8 and forwards play, pause, stop, state and time calls to it, passing itself so the controller
 * can compare it with the current motion at the controller's offset 72. MotionController_Update
 * advances that current time by speed times step, then either jumps back to the loop start or caps
 * at the length and sets the state word to 1. The Motion setters clamp speed, rate and loop bounds
 * as they store them.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
internal partial class Module1
{
    /// <summary>
    /// Appends *_Val at the address held in the word at offset 4 and then advances that word by one
    /// 4-byte slot. If the word at offset 4 already equals the word at offset 8, duz(a, 1) runs
    /// first. When _Val addresses a slot inside the current range, its index is kept and the value
    /// is reread from the base held after duz returns, so a change duz makes to offset 0 cannot
    /// leave the read going through the old address.
    /// </summary>
    internal static unsafe void MaterialVector_PushBack(std.re* a, Mix.Tool.Win32.Graphics.Material** _Val)
    {
        Mix.Tool.Win32.Graphics.Material** first = *(Mix.Tool.Win32.Graphics.Material***)a;
        Mix.Tool.Win32.Graphics.Material** last = *(Mix.Tool.Win32.Graphics.Material***)((byte*)a + 4);
        Mix.Tool.Win32.Graphics.Material** dest;
        // Tests whether _Val lies in [first, last); an address equal to last counts as outside.
        // Example: first 0x1000, last 0x100C, _Val 0x1008 gives index 2.
        if (_Val < last && first <= _Val)
        {
            int index = (int)(_Val - first);
            if (last == *(Mix.Tool.Win32.Graphics.Material***)((byte*)a + 8))
            {
                duz(a, 1u);
            }
            // Base and end are reread instead of reusing first and last, because duz may have
            // rewritten the words at offsets 0 and 4.
            Mix.Tool.Win32.Graphics.Material** source = *(Mix.Tool.Win32.Graphics.Material***)a + index;
            dest = *(Mix.Tool.Win32.Graphics.Material***)((byte*)a + 4);
            if (dest != null)
            {
                *dest = *source;
            }
        }
        else
        {
            if (last == *(Mix.Tool.Win32.Graphics.Material***)((byte*)a + 8))
            {
                duz(a, 1u);
            }
            dest = *(Mix.Tool.Win32.Graphics.Material***)((byte*)a + 4);
            if (dest != null)
            {
                *dest = *_Val;
            }
        }
        *(uint*)((byte*)a + 4) = *(uint*)((byte*)a + 4) + 4u;
    }
    /// <summary>
    /// Releases the block whose address is the word at offset 0. Nothing happens when that word is
    /// zero; otherwise fpn is called, the block is passed to delete, and all three words are
    /// zeroed, so a second call returns at once and later size computations give 0.
    /// </summary>
    internal static unsafe void MaterialVector_Tidy(std.re* a)
    {
        if (*(uint*)a != 0)
        {
            Module1.fpn((std._Container_base0*)a);
            Module1.delete(*(void**)a);
            *(uint*)a = 0;
            *(uint*)((byte*)a + 4) = 0;
            *(uint*)((byte*)a + 8) = 0;
        }
    }
    /// <summary>
    /// Copies the whole 4-byte slots in [_First, _Last) to _Dest with memmove, which permits
    /// overlapping ranges, and returns the address just past the last slot written; the last three
    /// parameters are not read. Example: a 12-byte range gives num 12 and returns _Dest + 3.
    /// </summary>
    internal static unsafe Mix.Tool.Win32.Graphics.Material** MaterialPointers_Copy(Mix.Tool.Win32.Graphics.Material** _First, Mix.Tool.Win32.Graphics.Material** _Last, Mix.Tool.Win32.Graphics.Material** _Dest, std.rf* __unnamed003, Mix.Tool.Win32.Graphics.Material** __unnamed004, std._Scalar_ptr_iterator_tag __unnamed005)
    {
        // Shifting right by 2 and multiplying by 4 rounds the byte distance down to whole slots,
        // so 14 bytes becomes 12; an empty range gives 0 and memmove returns _Dest unchanged.
        uint num = ((uint)((int)_Last - (int)_First >> 2) * 4u);
        return (Mix.Tool.Win32.Graphics.Material**)((void*)((int)Module1.memmove(_Dest, _First, num) + (int)num));
    }
    /// <summary>
    /// Returns the word at offset 4, whose bytes Mesh_SetKey also spreads into the floats at
    /// offsets 8 to 20.
    /// </summary>
    internal static unsafe uint Mesh_GetKey(Mix.Tool.Win32.Graphics.Mesh* a)
    {
        return *(uint*)((byte*)a + 4);
    }
    /// <summary>
    /// Stores the key and rebuilds the four-float vector at offsets 8 to 20 that Mesh_GetKeyVector
    /// returns: the key's low three bytes each become a value in [0, 1] and the fourth component is
    /// zero. On little-endian x86 the bytes at offsets 5 and 6 are the key's second and third
    /// bytes, so they are read after the key is written. Example: key 0x00FF8000 gives 0, 128/255 ≈
    /// 0.502, 1, 0; the top byte never reaches the vector.
    /// </summary>
    internal static unsafe void Mesh_SetKey(Mix.Tool.Win32.Graphics.Mesh* a, uint key)
    {
        *(uint*)((byte*)a + 4) = key;
        *(float*)((byte*)a + 8) = (float)((double)(float)(key & 255u) / 255.0);
        *(float*)((byte*)a + 12) = (float)((double)(*((byte*)a + 5)) / 255.0);
        *(float*)((byte*)a + 16) = (float)((double)(*((byte*)a + 6)) / 255.0);
        *(float*)((byte*)a + 20) = 0;
    }
    /// <summary>
    /// Returns an address inside the mesh, so writes through it change the stored vector until the
    /// next Mesh_SetKey overwrites it.
    /// </summary>
    internal static unsafe D3DXVECTOR4* Mesh_GetKeyVector(Mix.Tool.Win32.Graphics.Mesh* a)
    {
        return (D3DXVECTOR4*)((byte*)a + 8);
    }
    /// <summary>
    /// Any nonzero byte at offset 24 reads as true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Mesh_GetState(Mix.Tool.Win32.Graphics.Mesh* a)
    {
        return *((byte*)a + 24) != 0;
    }
    internal static unsafe void Mesh_SetState(Mix.Tool.Win32.Graphics.Mesh* a, [MarshalAs(UnmanagedType.U1)] bool state)
    {
        *(bool*)((byte*)a + 24) = state;
    }
    internal static unsafe Mix.Tool.Win32.Object.TYPE Model_GetType(Mix.Tool.Win32.Graphics.Model* a)
    {
        return Mix.Tool.Win32.Object.TYPE.GRAPHICS_MODEL;
    }
    /// <summary>
    /// A model counts as valid when the word at offset 120 is nonzero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Model_IsValid(Mix.Tool.Win32.Graphics.Model* a)
    {
        return (uint)(*(uint*)((byte*)a + 120) != 0u ? 1 : 0) != 0;
    }
    /// <summary>
    /// Replaces the motion's controller at offset 8: dyj is called with the old controller and this
    /// motion before the field changes, and dyh with the new one after. Passing the controller
    /// already set does nothing; passing null clears the field after dyj runs on the old one.
    /// </summary>
    internal static unsafe void Motion_SetController(Mix.Tool.Win32.Graphics.Motion* a, Mix.Tool.Win32.Graphics.MotionController* pSubject)
    {
        Mix.Tool.Win32.Graphics.MotionController* current;
        current = *(Mix.Tool.Win32.Graphics.MotionController**)((byte*)a + 8);
        if (current != pSubject)
        {
            if (current != null)
            {
                Module1.dyj(current, a);
            }
            *(Mix.Tool.Win32.Graphics.MotionController**)((byte*)a + 8) = pSubject;
            if (pSubject != null)
            {
                Module1.dyh(pSubject, a);
            }
        }
    }
    /// <summary>
    /// Entries are 4 bytes, so the byte distance between the words at 116 and 120 is shifted right
    /// by 2: 0x1000 and 0x1010 give 4.
    /// </summary>
    internal static unsafe uint Motion_GetCurveCount(Mix.Tool.Win32.Graphics.Motion* a)
    {
        return (uint)(*(int*)((byte*)a + 120) - *(int*)((byte*)a + 116) >> 2);
    }
    /// <summary>
    /// Counts the characters before the terminating zero and hands the string and that count to ceh
    /// together with the field at offset 12.
    /// </summary>
    internal static unsafe void Motion_SetName(Mix.Tool.Win32.Graphics.Motion* a, char* pName)
    {
        uint length;
        // Handled separately because the do-while below steps past the first character before
        // testing, which would run beyond the terminator of an empty string.
        if (*pName == '\0')
        {
            length = 0u;
        }
        else
        {
            char* end = pName;
            do
            {
                end++;
            }
            while (*end != '\0');
            // Pointer difference counts characters, not bytes: "Run" gives 3.
            length = (uint)(end - pName);
        }
        Module1.ceh((std.bb*)((byte*)a + 12), pName, length);
    }
    /// <summary>
    /// Passes the controller at offset 8, this motion, the requested name and the field at offset
    /// 36 to dyk; the controller is passed as it stands, so it must be set before this call.
    /// </summary>
    internal static unsafe void Motion_ChangeName(Mix.Tool.Win32.Graphics.Motion* a, char* pName)
    {
        Module1.dyk(*(Mix.Tool.Win32.Graphics.MotionController**)((byte*)a + 8), a, pName, (std.bb*)((byte*)a + 36));
    }
    /// <summary>
    /// Reports the owning controller's byte at offset 8, not a flag stored in the motion.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Motion_IsControllerEnabled(Mix.Tool.Win32.Graphics.Motion* a)
    {
        return Module1.MotionController_IsEnabled(*(Mix.Tool.Win32.Graphics.MotionController**)((byte*)a + 8));
    }
    internal static unsafe void Motion_SetActive(Mix.Tool.Win32.Graphics.Motion* a, [MarshalAs(UnmanagedType.U1)] bool state)
    {
        *(bool*)((byte*)a + 84) = state;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Motion_IsActive(Mix.Tool.Win32.Graphics.Motion* a)
    {
        return *((byte*)a + 84) != 0;
    }
    /// <summary>
    /// Negative speeds are stored as 0, which makes MotionController_Update leave the time where it
    /// is; there is no upper bound, and NaN is stored as given because it does not compare below
    /// zero.
    /// </summary>
    internal static unsafe void Motion_SetSpeed(Mix.Tool.Win32.Graphics.Motion* a, float speed)
    {
        float num;
        if (speed < 0)
        {
            num = 0;
        }
        else
        {
            num = speed;
        }
        *(float*)((byte*)a + 88) = num;
    }
    internal static unsafe float Motion_GetSpeed(Mix.Tool.Win32.Graphics.Motion* a)
    {
        return *(float*)((byte*)a + 88);
    }
    /// <summary>
    /// Clamps into [0, 1] after the first write: -0.2 stores 0, 1.5 stores 1, 0.3 stays 0.3.
    /// </summary>
    internal static unsafe void Motion_SetRate(Mix.Tool.Win32.Graphics.Motion* a, float rate)
    {
        *(float*)((byte*)a + 92) = rate;
        if (rate < 0)
        {
            *(float*)((byte*)a + 92) = 0;
        }
        else if (rate > 1)
        {
            *(float*)((byte*)a + 92) = 1;
        }
    }
    internal static unsafe float Motion_GetRate(Mix.Tool.Win32.Graphics.Motion* a)
    {
        return *(float*)((byte*)a + 92);
    }
    /// <summary>
    /// The length at offset 100 caps loop start, loop end, MotionController_SetTime and non-looping
    /// playback in MotionController_Update.
    /// </summary>
    internal static unsafe float Motion_GetLength(Mix.Tool.Win32.Graphics.Motion* a)
    {
        return *(float*)((byte*)a + 100);
    }
    /// <summary>
    /// Ignores a time later than the current loop end, otherwise clamps it into [0, length].
    /// Example: length 60, end 40: 50 is ignored, -5 stores 0, 30 stores 30. To move a 0–10 loop to
    /// 20–30, call Motion_SetLoopEnd(30) first, or the start of 20 is rejected against the old end
    /// of 10.
    /// </summary>
    internal static unsafe void Motion_SetLoopStart(Mix.Tool.Win32.Graphics.Motion* a, float time)
    {
        float length;
        // A time equal to the loop end is accepted, so a zero-width loop is allowed.
        if (!(*(float*)((byte*)a + 108) < time))
        {
            if (time < 0)
            {
                *(float*)((byte*)a + 104) = 0;
            }
            else
            {
                length = *(float*)((byte*)a + 100);
                if (length < time)
                {
                    *(float*)((byte*)a + 104) = length;
                }
                else
                {
                    *(float*)((byte*)a + 104) = time;
                }
            }
        }
    }
    /// <summary>
    /// Mirror of Motion_SetLoopStart: a time earlier than the loop start is ignored, anything else
    /// is clamped into [0, length]. Example: start 10, length 60: 5 is ignored, 80 stores 60, 40
    /// stores 40.
    /// </summary>
    internal static unsafe void Motion_SetLoopEnd(Mix.Tool.Win32.Graphics.Motion* a, float time)
    {
        float length;
        if (!(*(float*)((byte*)a + 104) > time))
        {
            if (time < 0)
            {
                *(float*)((byte*)a + 108) = 0;
            }
            else
            {
                length = *(float*)((byte*)a + 100);
                if (length < time)
                {
                    *(float*)((byte*)a + 108) = length;
                }
                else
                {
                    *(float*)((byte*)a + 108) = time;
                }
            }
        }
    }
    internal static unsafe float Motion_GetLoopStart(Mix.Tool.Win32.Graphics.Motion* a)
    {
        return *(float*)((byte*)a + 104);
    }
    internal static unsafe float Motion_GetLoopEnd(Mix.Tool.Win32.Graphics.Motion* a)
    {
        return *(float*)((byte*)a + 108);
    }
    /// <summary>
    /// Only the low three bits survive Motion_SetFlags, so this returns a value from 0 to 7.
    /// </summary>
    internal static unsafe uint Motion_GetFlags(Mix.Tool.Win32.Graphics.Motion* a)
    {
        return *(uint*)((byte*)a + 128);
    }
    /// <summary>
    /// Masks with 7: 0x0F stores 7, 9 stores 1.
    /// </summary>
    internal static unsafe void Motion_SetFlags(Mix.Tool.Win32.Graphics.Motion* a, uint flags)
    {
        *(uint*)((byte*)a + 128) = (flags & 7u);
    }
    /// <summary>
    /// Returns the pointer held at offset 132, the last word of the 136-byte block that
    /// MotionController_CreateMotion allocates.
    /// </summary>
    internal static unsafe Mix.Tool.Win32.Graphics.RootMotionCurve* Motion_GetRootMotionCurve(Mix.Tool.Win32.Graphics.Motion* a)
    {
        return *(Mix.Tool.Win32.Graphics.RootMotionCurve**)((byte*)a + 132);
    }
    /// <summary>
    /// These forwarders pass this motion to the controller at offset 8; Pause, Stop, GetState and
    /// GetTime act only when it is that controller's current motion, while Play and SetTime first
    /// call dyn with it.
    /// </summary>
    internal static unsafe void Motion_Play(Mix.Tool.Win32.Graphics.Motion* a)
    {
        Module1.MotionController_Play(*(Mix.Tool.Win32.Graphics.MotionController**)((byte*)a + 8), a);
    }
    internal static unsafe void Motion_Pause(Mix.Tool.Win32.Graphics.Motion* a)
    {
        Module1.MotionController_Pause(*(Mix.Tool.Win32.Graphics.MotionController**)((byte*)a + 8), a);
    }
    internal static unsafe void Motion_Stop(Mix.Tool.Win32.Graphics.Motion* a)
    {
        Module1.MotionController_Stop(*(Mix.Tool.Win32.Graphics.MotionController**)((byte*)a + 8), a);
    }
    internal static unsafe Mix.Tool.Win32.Graphics.MOTION_STATE Motion_GetState(Mix.Tool.Win32.Graphics.Motion* a)
    {
        return Module1.MotionController_GetState(*(Mix.Tool.Win32.Graphics.MotionController**)((byte*)a + 8), a);
    }
    /// <summary>
    /// The controller converts the integer time to float and caps it at the motion length.
    /// </summary>
    internal static unsafe void Motion_SetTime(Mix.Tool.Win32.Graphics.Motion* a, int time)
    {
        Module1.MotionController_SetTime(*(Mix.Tool.Win32.Graphics.MotionController**)((byte*)a + 8), a, time);
    }
    internal static unsafe int Motion_GetTime(Mix.Tool.Win32.Graphics.Motion* a)
    {
        return Module1.MotionController_GetTime(*(Mix.Tool.Win32.Graphics.MotionController**)((byte*)a + 8), a);
    }
    /// <summary>
    /// Read by MotionController_Update to choose between jumping back to the loop start and
    /// stopping at the length.
    /// </summary>
    internal static unsafe void Motion_SetLoop(Mix.Tool.Win32.Graphics.Motion* a, [MarshalAs(UnmanagedType.U1)] bool state)
    {
        *(bool*)((byte*)a + 112) = state;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Motion_IsLoop(Mix.Tool.Win32.Graphics.Motion* a)
    {
        return *((byte*)a + 112) != 0;
    }
    internal static unsafe Mix.Tool.Win32.Object.TYPE Motion_GetType(Mix.Tool.Win32.Graphics.Motion* a)
    {
        return Mix.Tool.Win32.Object.TYPE.GRAPHICS_MOTION;
    }
    /// <summary>
    /// Releases only the array storage; the MotionCurve objects the pointers address are not
    /// deleted here.
    /// </summary>
    internal static unsafe void MotionCurveVector_Destroy(std.rm* a)
    {
        Module1.MotionCurveVector_Tidy(a);
    }
    /// <summary>
    /// Same append pattern as MaterialVector_PushBack, with dxp called when the end word equals the
    /// word at offset 8.
    /// </summary>
    internal static unsafe void MotionCurveVector_PushBack(std.rm* a, Mix.Tool.Win32.Graphics.MotionCurve** _Val)
    {
        Mix.Tool.Win32.Graphics.MotionCurve** first = *(Mix.Tool.Win32.Graphics.MotionCurve***)a;
        Mix.Tool.Win32.Graphics.MotionCurve** last = *(Mix.Tool.Win32.Graphics.MotionCurve***)((byte*)a + 4);
        Mix.Tool.Win32.Graphics.MotionCurve** dest;
        if (_Val < last && first <= _Val)
        {
            int index = (int)(_Val - first);
            if (last == *(Mix.Tool.Win32.Graphics.MotionCurve***)((byte*)a + 8))
            {
                dxp(a, 1u);
            }
            Mix.Tool.Win32.Graphics.MotionCurve** source = *(Mix.Tool.Win32.Graphics.MotionCurve***)a + index;
            dest = *(Mix.Tool.Win32.Graphics.MotionCurve***)((byte*)a + 4);
            if (dest != null)
            {
                *dest = *source;
            }
        }
        else
        {
            if (last == *(Mix.Tool.Win32.Graphics.MotionCurve***)((byte*)a + 8))
            {
                dxp(a, 1u);
            }
            dest = *(Mix.Tool.Win32.Graphics.MotionCurve***)((byte*)a + 4);
            if (dest != null)
            {
                *dest = *_Val;
            }
        }
        *(uint*)((byte*)a + 4) = *(uint*)((byte*)a + 4) + 4u;
    }
    /// <summary>
    /// Empties the array by setting the end word back to the base after fpn; the words at offsets 0
    /// and 8 are kept, so the block stays allocated and nothing pointed to is freed.
    /// </summary>
    internal static unsafe void MotionCurveVector_Clear(std.rm* a)
    {
        Module1.fpn((std._Container_base0*)a);
        *(uint*)((byte*)a + 4) = *(uint*)a;
    }
    /// <summary>
    /// Same check, release and zeroing sequence as MaterialVector_Tidy.
    /// </summary>
    internal static unsafe void MotionCurveVector_Tidy(std.rm* a)
    {
        if (*(uint*)a != 0)
        {
            Module1.fpn((std._Container_base0*)a);
            Module1.delete(*(void**)a);
            *(uint*)a = 0;
            *(uint*)((byte*)a + 4) = 0;
            *(uint*)((byte*)a + 8) = 0;
        }
    }
    /// <summary>
    /// Same whole-slot memmove copy as MaterialPointers_Copy, for MotionCurve pointers.
    /// </summary>
    internal static unsafe Mix.Tool.Win32.Graphics.MotionCurve** MotionCurvePointers_Copy(Mix.Tool.Win32.Graphics.MotionCurve** _First, Mix.Tool.Win32.Graphics.MotionCurve** _Last, Mix.Tool.Win32.Graphics.MotionCurve** _Dest, std.ro* __unnamed003, Mix.Tool.Win32.Graphics.MotionCurve** __unnamed004, std._Scalar_ptr_iterator_tag __unnamed005)
    {
        uint num = ((uint)((int)_Last - (int)_First >> 2) * 4u);
        return (Mix.Tool.Win32.Graphics.MotionCurve**)((void*)((int)Module1.memmove(_Dest, _First, num) + (int)num));
    }
    /// <summary>
    /// Offset 4 holds the object model that MotionController_CreateMotion passes to dvt and
    /// MotionController_ChangeName passes to ekr, so it must be set before either is used.
    /// </summary>
    internal static unsafe void MotionController_SetObjectModel(Mix.Tool.Win32.Graphics.MotionController* a, Mix.Tool.Win32.Graphics.ObjectModel* pObjectModel)
    {
        *(Mix.Tool.Win32.Graphics.ObjectModel**)((byte*)a + 4) = pObjectModel;
    }
    /// <summary>
    /// Enabled byte at offset 8, also what Motion_IsControllerEnabled reports for every motion
    /// bound to this controller.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool MotionController_IsEnabled(Mix.Tool.Win32.Graphics.MotionController* a)
    {
        return *((byte*)a + 8) != 0;
    }
    /// <summary>
    /// Passes the object model, this controller, the new name and the name field at offset 12 to
    /// ekr.
    /// </summary>
    internal static unsafe void MotionController_ChangeName(Mix.Tool.Win32.Graphics.MotionController* a, char* pName)
    {
        Module1.ekr(*(Mix.Tool.Win32.Graphics.ObjectModel**)((byte*)a + 4), a, pName, (std.bb*)((byte*)a + 12));
    }
    /// <summary>
    /// SetValue and MotionController_GetPriority share the word at offset 36, so the value written
    /// here is the priority read back.
    /// </summary>
    internal static unsafe void MotionController_SetValue(Mix.Tool.Win32.Graphics.MotionController* a, uint value)
    {
        *(uint*)((byte*)a + 36) = value;
    }
    internal static unsafe uint MotionController_GetPriority(Mix.Tool.Win32.Graphics.MotionController* a)
    {
        return *(uint*)((byte*)a + 36);
    }
    /// <summary>
    /// Motion pointers are 4 bytes: words at 48 and 52 that lie 24 bytes apart give 6.
    /// </summary>
    internal static unsafe uint MotionController_GetMotionCount(Mix.Tool.Win32.Graphics.MotionController* a)
    {
        return (uint)(*(int*)((byte*)a + 52) - *(int*)((byte*)a + 48) >> 2);
    }
    /// <summary>
    /// Allocates 136 bytes, builds a motion in them with dvt using the controller's object model
    /// and framesPerSec, then binds and names it. If dvt throws, the block is deleted and the
    /// exception rethrown; if new or dvt yields null, null is returned and nothing is bound.
    /// </summary>
    internal static unsafe Mix.Tool.Win32.Graphics.Motion* MotionController_CreateMotion(Mix.Tool.Win32.Graphics.MotionController* a, char* pName, float framesPerSec)
    {
        Mix.Tool.Win32.Graphics.Motion* motion;
        Mix.Tool.Win32.Graphics.Motion* memory = (Mix.Tool.Win32.Graphics.Motion*)Module1.@new(136u);
        try
        {
            if (memory != null)
            {
                motion = Module1.dvt(memory, *(Mix.Tool.Win32.Graphics.ObjectModel**)((byte*)a + 4), framesPerSec);
            }
            else
            {
                motion = null;
            }
        }
        catch
        {
            Module1.delete(memory);
            throw;
        }
        if (motion != null)
        {
            // The controller is set before Motion_ChangeName because that call passes the motion's
            // offset 8 to dyk; Motion_SetName then stores whatever Motion_GetName returns after
            // the change.
            Module1.Motion_SetController(motion, a);
            Module1.Motion_ChangeName(motion, pName);
            Module1.Motion_SetName(motion, Module1.Motion_GetName(motion));
            return motion;
        }
        return null;
    }
    /// <summary>
    /// Rebinds an existing motion and passes its own current name through Motion_ChangeName so dyk
    /// runs for the new controller; the motion is not added to any array here.
    /// </summary>
    internal static unsafe void MotionController_AttachMotion(Mix.Tool.Win32.Graphics.MotionController* a, Mix.Tool.Win32.Graphics.Motion* pMotion)
    {
        Module1.Motion_SetController(pMotion, a);
        Module1.Motion_ChangeName(pMotion, Module1.Motion_GetName(pMotion));
    }
    internal static unsafe void StringHolder_Destroy(std.rx* a)
    {
        Module1.cdt((std.bb*)a, true, 0u);
    }
    /// <summary>
    /// Calls dyn with the motion and sets the state word at offset 76 to 0, the only state
    /// MotionController_Update advances; the time at offset 84 is not reset by this method itself.
    /// </summary>
    internal static unsafe void MotionController_Play(Mix.Tool.Win32.Graphics.MotionController* a, Mix.Tool.Win32.Graphics.Motion* pMotion)
    {
        Module1.dyn(a, pMotion);
        *(uint*)((byte*)a + 76) = 0;
    }
    /// <summary>
    /// Sets state 1 only when pMotion is the current motion at offset 72; for any other motion the
    /// call does nothing.
    /// </summary>
    internal static unsafe void MotionController_Pause(Mix.Tool.Win32.Graphics.MotionController* a, Mix.Tool.Win32.Graphics.Motion* pMotion)
    {
        if (*(Mix.Tool.Win32.Graphics.Motion**)((byte*)a + 72) == pMotion)
        {
            *(uint*)((byte*)a + 76) = 1;
        }
    }
    /// <summary>
    /// Only for the current motion: dyn is called with null and the state word becomes 2.
    /// </summary>
    internal static unsafe void MotionController_Stop(Mix.Tool.Win32.Graphics.MotionController* a, Mix.Tool.Win32.Graphics.Motion* pMotion)
    {
        if (*(Mix.Tool.Win32.Graphics.Motion**)((byte*)a + 72) == pMotion)
        {
            Module1.dyn(a, null);
            *(uint*)((byte*)a + 76) = 2;
        }
    }
    /// <summary>
    /// A motion that is not current always reads as STOP; the current one reports the word at
    /// offset 76 cast to MOTION_STATE, so the 0, 1 and 2 written by Play, Pause and Stop map
    /// directly onto that enum's values.
    /// </summary>
    internal static unsafe Mix.Tool.Win32.Graphics.MOTION_STATE MotionController_GetState(Mix.Tool.Win32.Graphics.MotionController* a, Mix.Tool.Win32.Graphics.Motion* pMotion)
    {
        if (*(Mix.Tool.Win32.Graphics.Motion**)((byte*)a + 72) != pMotion)
        {
            return Mix.Tool.Win32.Graphics.MOTION_STATE.STOP;
        }
        return (Mix.Tool.Win32.Graphics.MOTION_STATE)(*(int*)((byte*)a + 76));
    }
    /// <summary>
    /// Calls dyn with the motion, then seeks whichever motion offset 72 holds afterwards: the time
    /// is capped at that motion's length, with no lower bound, and written to both the current time
    /// at 84 and the previous time at 80, so the two match right after a seek. Example: length 90,
    /// time 120 stores 90; 30 stores 30; -10 stores -10.
    /// </summary>
    internal static unsafe void MotionController_SetTime(Mix.Tool.Win32.Graphics.MotionController* a, Mix.Tool.Win32.Graphics.Motion* pMotion, int time)
    {
        float* current;
        float length;
        float requested;
        Module1.dyn(a, pMotion);
        requested = (float)time;
        length = Module1.Motion_GetLength(*(Mix.Tool.Win32.Graphics.Motion**)((byte*)a + 72));
        if (length >= requested)
        {
            current = (float*)((byte*)a + 84);
            *current = requested;
        }
        else
        {
            current = (float*)((byte*)a + 84);
            *current = length;
        }
        *(float*)((byte*)a + 80) = *current;
    }
    /// <summary>
    /// Returns 0 for a motion that is not current; otherwise the float time is truncated toward
    /// zero, so 12.9 gives 12 and -0.5 gives 0.
    /// </summary>
    internal static unsafe int MotionController_GetTime(Mix.Tool.Win32.Graphics.MotionController* a, Mix.Tool.Win32.Graphics.Motion* pMotion)
    {
        if (*(Mix.Tool.Win32.Graphics.Motion**)((byte*)a + 72) != pMotion)
        {
            return 0;
        }
        return (int)(double)(*(float*)((byte*)a + 84));
    }
    /// <summary>
    /// Advances the current motion by one step. The time before the step is copied to offset 80
    /// first, and the time moves only while the state word is 0. A looping motion that passes the
    /// loop end jumps straight to the loop start, dropping the overshoot; a non-looping one is
    /// capped at the length and its state set to 1, the value Pause uses.
    /// </summary>
    internal static unsafe void MotionController_Update(Mix.Tool.Win32.Graphics.MotionController* a, float timeStep)
    {
        Mix.Tool.Win32.Graphics.Motion* motion;
        float* current;
        motion = *(Mix.Tool.Win32.Graphics.Motion**)((byte*)a + 72);
        if (motion != null)
        {
            current = (float*)((byte*)a + 84);
            *(float*)((byte*)a + 80) = *current;
            if (*(int*)((byte*)a + 76) == 0)
            {
                *current = (float)((double)Module1.Motion_GetSpeed(motion) * (double)timeStep + *current);
                if (Module1.Motion_IsLoop(motion))
                {
                    // A time exactly equal to the loop end does not jump, and the length is not
                    // checked in this branch.
                    if (Module1.Motion_GetLoopEnd(motion) < *current)
                    {
                        *current = Module1.Motion_GetLoopStart(motion);
                    }
                }
                else if (Module1.Motion_GetLength(motion) < *current)
                {
                    *current = Module1.Motion_GetLength(motion);
                    *(int*)((byte*)a + 76) = 1;
                }
            }
        }
    }
    internal static unsafe Mix.Tool.Win32.Object.TYPE MotionController_GetType(Mix.Tool.Win32.Graphics.MotionController* a)
    {
        return Mix.Tool.Win32.Object.TYPE.GRAPHICS_MOTION_CONTROLLER;
    }
    /// <summary>
    /// Frees only the Motion pointer array's storage, not the motions.
    /// </summary>
    internal static unsafe void MotionVector_Destroy(std.sc* a)
    {
        Module1.MotionVector_Tidy(a);
    }
    /// <summary>
    /// Same append pattern as MaterialVector_PushBack, with dzo called when the end word equals the
    /// word at offset 8.
    /// </summary>
    internal static unsafe void MotionVector_PushBack(std.sc* a, Mix.Tool.Win32.Graphics.Motion** _Val)
    {
        Mix.Tool.Win32.Graphics.Motion** first = *(Mix.Tool.Win32.Graphics.Motion***)a;
        Mix.Tool.Win32.Graphics.Motion** last = *(Mix.Tool.Win32.Graphics.Motion***)((byte*)a + 4);
        Mix.Tool.Win32.Graphics.Motion** dest;
        if (_Val < last && first <= _Val)
        {
            int index = (int)(_Val - first);
            if (last == *(Mix.Tool.Win32.Graphics.Motion***)((byte*)a + 8))
            {
                dzo(a, 1u);
            }
            Mix.Tool.Win32.Graphics.Motion** source = *(Mix.Tool.Win32.Graphics.Motion***)a + index;
            dest = *(Mix.Tool.Win32.Graphics.Motion***)((byte*)a + 4);
            if (dest != null)
            {
                *dest = *source;
            }
        }
        else
        {
            if (last == *(Mix.Tool.Win32.Graphics.Motion***)((byte*)a + 8))
            {
                dzo(a, 1u);
            }
            dest = *(Mix.Tool.Win32.Graphics.Motion***)((byte*)a + 4);
            if (dest != null)
            {
                *dest = *_Val;
            }
        }
        *(uint*)((byte*)a + 4) = *(uint*)((byte*)a + 4) + 4u;
    }
    internal static unsafe void PointerVector_Destroy(std.sd* a)
    {
        Module1.PointerVector_Tidy(a);
    }
    /// <summary>
    /// Same empty-without-freeing sequence as MotionCurveVector_Clear.
    /// </summary>
    internal static unsafe void PointerVector_Clear(std.sd* a)
    {
        Module1.fpn((std._Container_base0*)a);
        *(uint*)((byte*)a + 4) = *(uint*)a;
    }
    /// <summary>
    /// Deletes the block at offset 0 but leaves the word itself set, so the object must not be used
    /// or released again afterwards.
    /// </summary>
    internal static unsafe void Buffer_Free(std.sg* a)
    {
        Module1.delete(*(void**)a);
    }
    /// <summary>
    /// Deletes nodes starting at _Rootnode: while the node's byte at offset 13 is zero, the subtree
    /// at offset 8 is erased recursively, the pointer at offset 0 is saved, the field at offset 16
    /// goes to cdt, and the node is deleted before moving to the saved pointer. Recursing on one
    /// link and looping on the other limits stack depth to the length of offset-8 chains. A node
    /// whose byte at 13 is nonzero ends the walk and is not deleted.
    /// </summary>
    internal static unsafe void Tree_Erase(std.sa* a, std.si* _Rootnode)
    {
        std.si* node = _Rootnode;
        while (*((sbyte*)node + 13) == 0)
        {
            Module1.Tree_Erase(a, *(std.si**)((byte*)node + 8));
            // Read before delete, since the node's memory cannot be read once it is freed.
            std.si* next = *(std.si**)node;
            Module1.cdt((std.bb*)((byte*)node + 16), true, 0u);
            Module1.delete(node);
            node = next;
        }
    }
    /// <summary>
    /// Returns early when offset 0 is zero; otherwise frees and zeroes exactly as
    /// MaterialVector_Tidy.
    /// </summary>
    internal static unsafe void MotionVector_Tidy(std.sc* a)
    {
        if (*(uint*)a == 0)
        {
            return;
        }
        Module1.fpn((std._Container_base0*)a);
        Module1.delete(*(void**)a);
        *(uint*)a = 0;
        *(uint*)((byte*)a + 4) = 0;
        *(uint*)((byte*)a + 8) = 0;
    }
    internal static unsafe void PointerVector_Tidy(std.sd* a)
    {
        if (*(uint*)a != 0)
        {
            Module1.fpn((std._Container_base0*)a);
            Module1.delete(*(void**)a);
            *(uint*)a = 0;
            *(uint*)((byte*)a + 4) = 0;
            *(uint*)((byte*)a + 8) = 0;
        }
    }
    /// <summary>
    /// Stores only the node pointer; _Plist is not kept.
    /// </summary>
    internal static unsafe std.sw* ListIterator_Init(std.sw* a, std.si* _Pnode, std.sx* _Plist)
    {
        *(std.si**)a = _Pnode;
        return a;
    }
    /// <summary>
    /// Returns raw memory for _Count nodes of 44 bytes. Zero gives null without calling new or fpq;
    /// a count above 97612893 skips allocation and, like a failed new, calls fpq and returns null.
    /// </summary>
    internal static unsafe std.si* Tree_AllocateNodes(uint _Count, std.si* __unnamed001)
    {
        void* memory;
        memory = null;
        if (_Count != 0)
        {
            // 97612893 * 44 = 4294967292 still fits in a uint, while 97612894 * 44 would pass
            // 4294967295 and wrap, so the product passed to new never overflows.
            if (_Count <= 97612893u)
            {
                memory = Module1.@new(_Count * 44u);
            }
            if (memory == null)
            {
                Module1.fpq();
                return null;
            }
        }
        return (std.si*)(memory);
    }
    /// <summary>
    /// Same whole-slot memmove copy as MaterialPointers_Copy, for Motion pointers.
    /// </summary>
    internal static unsafe Mix.Tool.Win32.Graphics.Motion** MotionPointers_Copy(Mix.Tool.Win32.Graphics.Motion** _First, Mix.Tool.Win32.Graphics.Motion** _Last, Mix.Tool.Win32.Graphics.Motion** _Dest, std.sk* __unnamed003, Mix.Tool.Win32.Graphics.Motion** __unnamed004, std._Scalar_ptr_iterator_tag __unnamed005)
    {
        uint num = ((uint)((int)_Last - (int)_First >> 2) * 4u);
        return (Mix.Tool.Win32.Graphics.Motion**)((void*)((int)Module1.memmove(_Dest, _First, num) + (int)num));
    }
    /// <summary>
    /// Copies the four floats of the vector key in order into the 16-byte scale key, with no
    /// conversion.
    /// </summary>
    internal static unsafe Mix.Tool.Win32.Graphics.MotionCurve.MC_S_KEY* ScaleKey_Init(Mix.Tool.Win32.Graphics.MotionCurve.MC_S_KEY* a, Mix.Tool.Win32.Graphics.VECTOR_KEY* key)
    {
        *(float*)a = (*(float*)key);
        *(float*)((byte*)a + 4) = (*(float*)((byte*)key + 4));
        *(float*)((byte*)a + 8) = (*(float*)((byte*)key + 8));
        *(float*)((byte*)a + 12) = (*(float*)((byte*)key + 12));
        return a;
    }
    /// <summary>
    /// Builds a 24-byte rotation key from a 20-byte quaternion key: the first float goes to offset
    /// 0, offset 4 is zeroed, and the four floats after it go to offsets 8 to 20.
    /// </summary>
    internal static unsafe Mix.Tool.Win32.Graphics.MotionCurve.MC_R_KEY* RotationKey_Init(Mix.Tool.Win32.Graphics.MotionCurve.MC_R_KEY* a, Mix.Tool.Win32.Graphics.QUATERNION_KEY* key)
    {
        *(float*)a = (*(float*)key);
        *(float*)((byte*)a + 4) = 0;
        *(float*)((byte*)a + 8) = (*(float*)((byte*)key + 4));
        *(float*)((byte*)a + 12) = (*(float*)((byte*)key + 8));
        *(float*)((byte*)a + 16) = (*(float*)((byte*)key + 12));
        *(float*)((byte*)a + 20) = (*(float*)((byte*)key + 16));
        return a;
    }
    /// <summary>
    /// Same layout from separate parts: time at 0, zero at 4, and the quaternion's x, y, z, w at 8
    /// to 20 in D3DXQUATERNION order.
    /// </summary>
    internal static unsafe Mix.Tool.Win32.Graphics.MotionCurve.MC_R_KEY* RotationKey_Init(Mix.Tool.Win32.Graphics.MotionCurve.MC_R_KEY* a, float _time, D3DXQUATERNION* _value)
    {
        *(float*)a = _time;
        *(float*)((byte*)a + 4) = 0;
        *(float*)((byte*)a + 8) = (*(float*)_value);
        *(float*)((byte*)a + 12) = (*(float*)((byte*)_value + 4));
        *(float*)((byte*)a + 16) = (*(float*)((byte*)_value + 8));
        *(float*)((byte*)a + 20) = (*(float*)((byte*)_value + 12));
        return a;
    }
    /// <summary>
    /// Copies the vector key's four floats unchanged; the other overload shows offset 0 is the time
    /// and 4 to 12 are x, y, z.
    /// </summary>
    internal static unsafe Mix.Tool.Win32.Graphics.MotionCurve.MC_T_KEY* TranslationKey_Init(Mix.Tool.Win32.Graphics.MotionCurve.MC_T_KEY* a, Mix.Tool.Win32.Graphics.VECTOR_KEY* key)
    {
        *(float*)a = (*(float*)key);
        *(float*)((byte*)a + 4) = (*(float*)((byte*)key + 4));
        *(float*)((byte*)a + 8) = (*(float*)((byte*)key + 8));
        *(float*)((byte*)a + 12) = (*(float*)((byte*)key + 12));
        return a;
    }
    internal static unsafe Mix.Tool.Win32.Graphics.MotionCurve.MC_T_KEY* TranslationKey_Init(Mix.Tool.Win32.Graphics.MotionCurve.MC_T_KEY* a, float _time, float _x, float _y, float _z)
    {
        *(float*)a = _time;
        *(float*)((byte*)a + 4) = _x;
        *(float*)((byte*)a + 8) = _y;
        *(float*)((byte*)a + 12) = _z;
        return a;
    }
    /// <summary>
    /// Rotation keys are 20 bytes, so the span is divided rather than shifted: 60 bytes between the
    /// words at 44 and 48 give 3.
    /// </summary>
    internal static unsafe uint MotionCurve_GetRotationKeyCount(Mix.Tool.Win32.Graphics.MotionCurve* a)
    {
        return (uint)((*(int*)((byte*)a + 48) - *(int*)((byte*)a + 44)) / 20);
    }
    /// <summary>
    /// The index is added with no range check, so callers must keep it below
    /// MotionCurve_GetRotationKeyCount; index 2 is base + 40.
    /// </summary>
    internal static unsafe Mix.Tool.Win32.Graphics.QUATERNION_KEY* MotionCurve_GetRotationKey(Mix.Tool.Win32.Graphics.MotionCurve* a, int index)
    {
        return (Mix.Tool.Win32.Graphics.QUATERNION_KEY*)(*(byte**)((byte*)a + 44) + index * 20);
    }
    /// <summary>
    /// Vector keys are 16 bytes: a 64-byte span between the words at 56 and 60 gives 4.
    /// </summary>
    internal static unsafe uint MotionCurve_GetVectorKeyCount(Mix.Tool.Win32.Graphics.MotionCurve* a)
    {
        return (uint)(*(int*)((byte*)a + 60) - *(int*)((byte*)a + 56) >> 4);
    }
    /// <summary>
    /// No range check either, at 16 bytes per key: index 3 is base + 48, valid only below
    /// MotionCurve_GetVectorKeyCount.
    /// </summary>
    internal static unsafe Mix.Tool.Win32.Graphics.VECTOR_KEY* MotionCurve_GetVectorKey(Mix.Tool.Win32.Graphics.MotionCurve* a, int index)
    {
        return (Mix.Tool.Win32.Graphics.VECTOR_KEY*)(*(byte**)((byte*)a + 56) + index * 16);
    }
    /// <summary>
    /// Enabled byte at offset 68; any nonzero byte reads back as true.
    /// </summary>
    internal static unsafe void MotionCurve_SetEnabled(Mix.Tool.Win32.Graphics.MotionCurve* a, [MarshalAs(UnmanagedType.U1)] bool state)
    {
        *(bool*)((byte*)a + 68) = state;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool MotionCurve_IsEnabled(Mix.Tool.Win32.Graphics.MotionCurve* a)
    {
        return *((byte*)a + 68) != 0;
    }
    internal static unsafe Mix.Tool.Win32.Object.TYPE MotionCurve_GetType(Mix.Tool.Win32.Graphics.MotionCurve* a)
    {
        return Mix.Tool.Win32.Object.TYPE.GRAPHICS_MOTION_CURVE;
    }
    internal static unsafe void VectorKeyVector_Destroy(std.tb* a)
    {
        Module1.VectorKeyVector_Tidy(a);
    }
    /// <summary>
    /// Writes the base pointer from offset 0 as a 32-bit value into b and returns b.
    /// </summary>
    internal static unsafe std.sz* VectorKeyVector_Begin(std.tb* a, std.sz* b)
    {
        *(uint*)b = (uint)(*(std.sz**)a);
        return b;
    }
    /// <summary>
    /// Same for the end word at offset 4; the two addresses span Size entries of 16 bytes.
    /// </summary>
    internal static unsafe std.sz* VectorKeyVector_End(std.tb* a, std.sz* b)
    {
        *(uint*)b = (uint)(*(std.sz**)((byte*)a + 4));
        return b;
    }
    internal static unsafe uint VectorKeyVector_Size(std.tb* a)
    {
        return (uint)(*(int*)((byte*)a + 4) - *(int*)a >> 4);
    }
    /// <summary>
    /// Empties by resetting the end word to the base after fpn; the storage and the word at offset
    /// 8 are kept.
    /// </summary>
    internal static unsafe void VectorKeyVector_Clear(std.tb* a)
    {
        Module1.fpn((std._Container_base0*)a);
        *(uint*)((byte*)a + 4) = *(uint*)a;
    }
    internal static unsafe void QuaternionKeyVector_Destroy(std.tc* a)
    {
        Module1.QuaternionKeyVector_Tidy(a);
    }
    /// <summary>
    /// Entries are 20 bytes: an 80-byte span gives 4.
    /// </summary>
    internal static unsafe uint QuaternionKeyVector_Size(std.tc* a)
    {
        return (uint)((*(int*)((byte*)a + 4) - *(int*)a) / 20);
    }
    internal static unsafe void QuaternionKeyVector_Clear(std.tc* a)
    {
        Module1.fpn((std._Container_base0*)a);
        *(uint*)((byte*)a + 4) = *(uint*)a;
    }
    internal static unsafe void ScaleKeyVector_Destroy(std.tf* a)
    {
        Module1.ScaleKeyVector_Tidy(a);
    }
    internal static unsafe void RotationKeyVector_Destroy(std.tg* a)
    {
        Module1.RotationKeyVector_Tidy(a);
    }
    internal static unsafe void TranslationKeyVector_Destroy(std.th* a)
    {
        Module1.Tidy(a);
    }
    internal static unsafe void VectorKeyVector_Tidy(std.tb* a)
    {
        if (*(uint*)a != 0)
        {
            Module1.fpn((std._Container_base0*)a);
            Module1.delete(*(void**)a);
            *(uint*)a = 0;
            *(uint*)((byte*)a + 4) = 0;
            *(uint*)((byte*)a + 8) = 0;
        }
    }
    /// <summary>
    /// Same check, release and zeroing sequence as MaterialVector_Tidy.
    /// </summary>
    internal static unsafe void QuaternionKeyVector_Tidy(std.tc* a)
    {
        if (*(uint*)a != 0)
        {
            Module1.fpn((std._Container_base0*)a);
            Module1.delete(*(void**)a);
            *(uint*)a = 0;
            *(uint*)((byte*)a + 4) = 0;
            *(uint*)((byte*)a + 8) = 0;
        }
    }
    /// <summary>
    /// Capacity measures up to the word at offset 8 rather than the end word; entries are 16 bytes,
    /// so 64 bytes give 4.
    /// </summary>
    internal static unsafe uint ScaleKeyVector_Capacity(std.tf* a)
    {
        return (uint)(*(int*)((byte*)a + 8) - *(int*)a >> 4);
    }
    internal static unsafe void ScaleKeyVector_Tidy(std.tf* a)
    {
        if (*(uint*)a != 0)
        {
            Module1.fpn((std._Container_base0*)a);
            Module1.delete(*(void**)a);
            *(uint*)a = 0;
            *(uint*)((byte*)a + 4) = 0;
            *(uint*)((byte*)a + 8) = 0;
        }
    }
    /// <summary>
    /// Rotation keys are 24 bytes, matching RotationKey_Init's layout: a 96-byte span gives 4.
    /// </summary>
    internal static unsafe uint RotationKeyVector_Capacity(std.tg* a)
    {
        return (uint)((*(int*)((byte*)a + 8) - *(int*)a) / 24);
    }
    internal static unsafe void RotationKeyVector_Tidy(std.tg* a)
    {
        if (*(uint*)a != 0)
        {
            Module1.fpn((std._Container_base0*)a);
            Module1.delete(*(void**)a);
            *(uint*)a = 0;
            *(uint*)((byte*)a + 4) = 0;
            *(uint*)((byte*)a + 8) = 0;
        }
    }
    /// <summary>
    /// Translation keys are 16 bytes: a 128-byte span gives 8.
    /// </summary>
    internal static unsafe uint TranslationKeyVector_Capacity(std.th* a)
    {
        return (uint)(*(int*)((byte*)a + 8) - *(int*)a >> 4);
    }
}
