/*
 * Calls Module1's string, vector, buffer, material, motion and file routines directly on raw
 * memory laid out as 32-bit structures, so every offset, size and pointer width here assumes
 * 4-byte pointers. Each test takes zeroed blocks from Block, casts them to a structure type, calls
 * the routines and reads fields back at fixed byte offsets. Text and NarrowText read the string
 * layout found at any such offset. The material test swaps Module1.biq, which is shared static
 * state, and restores it in a finally block so later tests see the value they started with.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;
using G = Mix.Tool.Win32.Graphics;

namespace Mix.Tool.Tests
{
  // The engine code (Module1) over its 32-bit layouts, run under the 32-bit Mono.
  public unsafe class NativeTests
  {
    /// <summary>
    /// AllocHGlobal does not clear its memory, so the bytes are zeroed one by one. Each structure
    /// then starts with null pointers and zero sizes and capacities.
    /// </summary>
    static byte* Block(int size)
    {
      byte* p = (byte*)Marshal.AllocHGlobal(size);
      for (int i = 0; i < size; i++) p[i] = 0;
      return p;
    }

    // A wstring: text inline below capacity 8, else behind the pointer at +0; size +16, capacity +20.
    static string Text(void* s)
    {
      // The 16 inline bytes hold up to 7 wide chars plus a terminator. "Walk" therefore stays
      // inline at capacity 7, while 19 chars sit behind the pointer.
      int* w = (int*)s;
      return new string(w[5] >= 8 ? (char*)w[0] : (char*)s, 0, w[4]);
    }

    static string NarrowText(void* s)
    {
      // This is the narrow form of the same layout: 16 inline bytes hold up to 15 chars, so the
      // switch to the pointer comes at capacity 16.
      int* w = (int*)s;
      return new string(w[5] >= 16 ? (sbyte*)w[0] : (sbyte*)s, 0, w[4]);
    }

    [Fact]
    public void WideStringMovesFromInlineToHeapResizesAssignsAndCompares()
    {
      var s = (std.bb*)Block(24);
      var t = (std.bb*)Block(24);
      fixed (char* walk = "Walk", tail = "ing in the park")
      {
        Module1.cdu(s, walk);
        Assert.Equal("Walk", Text(s));
        // A four-char text stays inline, so the capacity reads the inline limit of 7.
        Assert.Equal(7, ((int*)s)[5]);
        // cgo appends. The 19 chars no longer fit inline, so the text moves to the heap with a
        // capacity of at least 19.
        Module1.cgo(s, tail);
        Assert.Equal("Walking in the park", Text(s));
        Assert.True(((int*)s)[5] >= 19);

        // crf resizes. Shrinking to 4 cuts the text back to "Walk", and growing to 6 pads it with
        // the given char.
        Module1.crf(s, 4, 'x');
        Assert.Equal("Walk", Text(s));
        Module1.crf(s, 6, '!');
        Assert.Equal("Walk!!", Text(s));

        Module1.cdu(t, walk);
        // dli is a three-way compare and dlj a less-than. "Walk" is a prefix of "Walk!!", so the
        // longer text is the greater one.
        Assert.True(Module1.dli(s, t) > 0);
        Assert.True(Module1.dlj(t, s));
        Assert.False(Module1.dlj(s, t));
        // cfl copies the second string into the first. Copying t onto itself must leave "Walk!!"
        // intact, and the equal compare then gives 0.
        Module1.cfl(t, s);
        Module1.cfl(t, t);
        Assert.Equal("Walk!!", Text(t));
        Assert.Equal(0, Module1.dli(s, t));
      }
      Module1.cds(s);
      Module1.cds(t);
      // After cds the size reads zero, so the text comes back empty.
      Assert.Equal("", Text(s));
    }

    [Fact]
    public void NarrowStringCopiesLongTextAndCompares()
    {
      var a = (std.bf*)Block(24);
      var b = (std.bf*)Block(24);
      var c = (std.bf*)Block(24);
      byte[] longText = System.Text.Encoding.ASCII.GetBytes("MATERIAL_NORMAL_MAPPING\0");
      byte[] shortText = System.Text.Encoding.ASCII.GetBytes("MAT\0");
      fixed (byte* l = longText, sh = shortText)
      {
        // The 23-char text is too long for 15 inline chars, so b, copied from a, gets its own heap
        // buffer. That is why the pointer words of a and b differ.
        Module1.ctp(a, (sbyte*)l);
        Module1.ctp(b, a);
        Module1.ctp(c, (sbyte*)sh);
      }
      Assert.Equal("MATERIAL_NORMAL_MAPPING", NarrowText(b));
      Assert.NotEqual(*(int*)a, *(int*)b);
      Assert.Equal(0, Module1.ctk(a, b));
      // ctk orders like dli: "MAT" is a prefix of the long text and sorts first.
      Assert.True(Module1.ctk(c, a) < 0);
      Assert.True(Module1.ctk(a, c) > 0);
      Module1.cgz(a);
      Module1.cgz(b);
      Module1.cgz(c);
    }

    [Fact]
    public void PointerVectorGrowsAndKeepsAValuePushedFromItsOwnStorage()
    {
      // The 12 bytes hold three pointer words: first at w[0], last at w[1] and end of storage at
      // w[2]. The size is the byte span divided by 4.
      var v = (std.re*)Block(12);
      for (int i = 1; i <= 6; i++)
      {
        var m = (G.Material*)(i * 16);
        // Each push passes the address of a local holding i * 16, so the vector stores 16, 32, …
        // 96.
        Module1.MaterialVector_PushBack(v, &m);
      }
      int* w = (int*)v;
      Assert.Equal(6, (w[1] - w[0]) / 4);
      // Last equal to end means the storage is full, so the next push has to grow it.
      Assert.Equal(w[1], w[2]);
      // The pushed element is slot 2 of the vector's own storage, which holds 48, and this push
      // grows that storage. The last slot reading 48 shows the value survived the move.
      Module1.MaterialVector_PushBack(v, (G.Material**)w[0] + 2);
      Assert.Equal(7, (w[1] - w[0]) / 4);
      int[] values = new int[7];
      Marshal.Copy((IntPtr)w[0], values, 0, 7);
      Assert.Equal(new[] { 16, 32, 48, 64, 80, 96, 48 }, values);
      Module1.MaterialVector_Tidy(v);
      // Tidy leaves the first pointer null.
      Assert.Equal(0, w[0]);
    }

    [Fact]
    public void PixelBufferResizeZeroFillsAndEmptiesToNull()
    {
      var texture = (G.FileTexture*)Block(84);
      // cum sets the pixel buffer to the given byte count and returns it zero-filled, and cul
      // reads the count back. A count of 0 returns null, not an empty buffer.
      byte* pixels = (byte*)Module1.cum(texture, 16);
      Assert.True(pixels != null);
      for (int i = 0; i < 16; i++) Assert.Equal(0, pixels[i]);
      Assert.Equal(16u, Module1.cul(texture));
      Assert.True(Module1.cum(texture, 0) == null);
    }

    [Fact]
    public void MaterialStateTypeAndTextureName()
    {
      var m = (G.Material*)Block(448);
      Module1.Material_SetDiffuseState(m, true);
      Assert.True(Module1.Material_GetDiffuseState(m));
      Assert.True(Module1.dot(m));
      Module1.Material_SetSpecularType(m, G.SPECULAR_TYPE.PHONG);
      Assert.Equal(G.SPECULAR_TYPE.PHONG, Module1.Material_GetSpecularType(m));
      string path = Path.Combine(Path.GetTempPath(), "mix-native-tests-diffuse.png");
      File.WriteAllBytes(path, new byte[] { 1, 2, 3 });
      // biq is static and seen by every test, so its value is saved here and restored in the
      // finally block.
      G.Manager* saved = Module1.biq;
      try
      {
        fixed (char* p = path, missing = path + ".missing")
        {
          Module1.biq = null;
          // With biq null the load fails even though the file exists.
          Assert.False(Module1.Material_LoadDiffuseTexture(m, p));
          Module1.biq = (G.Manager*)Block(1340);
          // With a zeroed block in biq the load succeeds and the path is kept as a wide string at
          // byte 160 of the material.
          Assert.True(Module1.Material_LoadDiffuseTexture(m, p));
          Assert.Equal(path, Text((byte*)m + 160));
          Assert.True(Module1.Material_GetDiffuseTexture(m) != null);
          // A failed load returns false and also clears the texture loaded before it.
          Assert.False(Module1.Material_LoadDiffuseTexture(m, missing));
          Assert.True(Module1.Material_GetDiffuseTexture(m) == null);
          // The specular load reports success while the specular texture stays null.
          Assert.True(Module1.Material_LoadSpecularTexture(m));
          Assert.True(Module1.Material_GetSpecularTexture(m) == null);

          Module1.Material_SetShaderType(m, G.SHADER_TYPE.MATERIAL);
          Assert.Equal(G.SHADER_TYPE.MATERIAL, Module1.Material_GetShaderType(m));
          // These are begin and end pointer words at byte 28 of biq. After the switch to MATERIAL
          // the list spans 4 bytes, one pointer, and that pointer is m. The switch to WATER
          // empties it.
          int* registered = (int*)((byte*)Module1.biq + 28);
          Assert.Equal((int)m, *(int*)registered[0]);
          Assert.Equal(4, registered[1] - registered[0]);
          Module1.Material_SetShaderType(m, G.SHADER_TYPE.WATER);
          Assert.Equal(0, registered[1] - registered[0]);
        }
      }
      finally
      {
        Module1.biq = saved;
        File.Delete(path);
      }
    }

    [Fact]
    public void MotionControllerNamesItsMotionsUniquelyAndMovesThem()
    {
      var first = (G.MotionController*)Block(96);
      var second = (G.MotionController*)Block(96);
      G.Motion* walk, other;
      fixed (char* name = "Walk")
      {
        // A second motion created with a taken name gets _001 appended. The name is also kept as a
        // wide string at byte 12 of the motion.
        walk = Module1.MotionController_CreateMotion(first, name, 30f);
        other = Module1.MotionController_CreateMotion(first, name, 30f);
      }
      Assert.Equal("Walk", new string(Module1.Motion_GetName(walk)));
      Assert.Equal("Walk_001", new string(Module1.Motion_GetName(other)));
      Assert.Equal("Walk_001", Text((byte*)other + 12));
      Assert.Equal(2u, Module1.MotionController_GetMotionCount(first));

      // Attaching to another controller moves the motion: first drops to one, second gains one,
      // and the name stays "Walk_001".
      Module1.MotionController_AttachMotion(second, other);
      Assert.Equal(1u, Module1.MotionController_GetMotionCount(first));
      Assert.Equal(1u, Module1.MotionController_GetMotionCount(second));
      Assert.Equal("Walk_001", new string(Module1.Motion_GetName(other)));
    }

    [Fact]
    public void MotionLoopsWithinItsRangeOrStopsAtItsEnd()
    {
      var controller = (G.MotionController*)Block(96);
      G.Motion* motion;
      fixed (char* name = "Run") motion = Module1.MotionController_CreateMotion(controller, name, 30f);
      *(float*)((byte*)motion + 100) = 60f;
      // This first loop start is ignored while the loop end is still 0, which is why the end is
      // set before the start is set again.
      Module1.Motion_SetLoopStart(motion, 10f);
      Assert.Equal(0f, Module1.Motion_GetLoopStart(motion));
      Module1.Motion_SetLoopEnd(motion, 40f);
      Module1.Motion_SetLoopStart(motion, 10f);
      Module1.Motion_SetLoop(motion, true);

      // With looping on, 39 plus 2 passes the loop end 40, and the time lands on the loop start,
      // 10, not 11.
      Module1.Motion_SetTime(motion, 39);
      Module1.Motion_Play(motion);
      Assert.Equal(G.MOTION_STATE.Play, Module1.Motion_GetState(motion));
      Module1.MotionController_Update(controller, 2f);
      Assert.Equal(10, Module1.Motion_GetTime(motion));

      Module1.Motion_SetLoop(motion, false);
      // With looping off, 59 plus 2 stops at 60 and the motion pauses. SetTime also clamps 100 to
      // 60.
      Module1.Motion_SetTime(motion, 59);
      Module1.MotionController_Update(controller, 2f);
      Assert.Equal(60, Module1.Motion_GetTime(motion));
      Assert.Equal(G.MOTION_STATE.Pause, Module1.Motion_GetState(motion));
      Module1.Motion_SetTime(motion, 100);
      Assert.Equal(60, Module1.Motion_GetTime(motion));

      // Stop sets the state to STOP and the time back to 0.
      Module1.Motion_Stop(motion);
      Assert.Equal(G.MOTION_STATE.STOP, Module1.Motion_GetState(motion));
      Assert.Equal(0, Module1.Motion_GetTime(motion));
    }

    [Fact]
    public void InputStreamOpensMeasuresSeeksAndCloses()
    {
      var stream = (Mix.Tool.Win32.File.InputStream*)Block(16);
      *(int*)((byte*)stream + 4) = -1;
      string path = Path.Combine(Path.GetTempPath(), "mix-native-tests-input.bin");
      File.WriteAllBytes(path, new byte[10]);
      try
      {
        fixed (char* p = path, missing = path + ".missing")
        {
          // The file opens with size 10. The two seeks add up, 3 then 4, so chn reads 7.
          Assert.True(Module1.chj(stream, p));
          Assert.Equal(10u, Module1.cho(stream));
          Module1.chm(stream, 3);
          Module1.chm(stream, 4);
          Assert.Equal(7u, Module1.chn(stream));
          // chk puts the word back to -1, and a failed open on a missing file leaves it at -1 as
          // well.
          Module1.chk(stream);
          Assert.Equal(-1, *(int*)((byte*)stream + 4));
          Assert.False(Module1.chj(stream, missing));
          Assert.Equal(-1, *(int*)((byte*)stream + 4));
        }
      }
      finally
      {
        File.Delete(path);
      }
    }

    [Fact]
    public void TemporaryStreamGrowsItsBufferAndKeepsTheData()
    {
      var stream = (Mix.Tool.Win32.File.TemporaryStream*)Block(40);
      fixed (char* name = "work.tmp") Assert.True(Module1.cia(stream, name));
      // After opening, the capacity at byte 32 is 10485760, which is 10 << 20.
      Assert.Equal(10485760, *(int*)((byte*)stream + 32));
      // cic hands out the next span of the buffer. 9 MiB fits, but 7 more make 16 MiB, past the 10
      // MiB capacity, so the buffer grows to exactly 16 MiB. The pointer at byte 28 then moves,
      // the second span starts 9 MiB into the buffer, and the 42 written through the first span is
      // kept.
      byte* start = (byte*)Module1.cic(stream, 9u << 20);
      start[0] = 42;
      byte* more = (byte*)Module1.cic(stream, 7u << 20);
      Assert.Equal(16 << 20, *(int*)((byte*)stream + 32));
      byte* buffer = (byte*)*(int*)((byte*)stream + 28);
      Assert.True(more == buffer + (9 << 20));
      Assert.Equal(42, buffer[0]);
      // cib nulls the buffer pointer at byte 28 and empties the name kept as a wide string at byte
      // 4.
      Module1.cib(stream);
      Assert.Equal(0, *(int*)((byte*)stream + 28));
      Assert.Equal("", Text((byte*)stream + 4));
    }
  }
}
