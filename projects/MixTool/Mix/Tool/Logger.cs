using System;
using System.Windows.Forms;

namespace Mix.Tool
{
  /// <summary>
  /// The log of the engine and the tools. Print hands each line to ProcPrint, which the program
  /// sets; when Handle names a window and the caller is on another thread, the line is posted to
  /// that window's thread, so the callbacks may touch the controls.
  /// </summary>
  public static class Logger
  {
    public enum Type
    {
      DEBUG, INFO, WARNING, ERROR
    }

    public delegate void DelegateProcClear();
    public delegate void DelegateProcPrint(Type type, string str);

    public static DelegateProcClear ProcClear;
    public static DelegateProcPrint ProcPrint;

    /// <summary>
    /// The window whose thread receives the lines.
    /// </summary>
    public static IntPtr Handle { get; set; }

    public static void Print(Type type, string str)
    {
      DelegateProcPrint proc = ProcPrint;
      if (proc == null)
      {
        return;
      }

      Control owner = (Handle == IntPtr.Zero) ? null : Control.FromHandle(Handle);
      if (owner != null && owner.InvokeRequired)
      {
        owner.BeginInvoke(proc, type, str);
      }
      else
      {
        proc(type, str);
      }
    }

    /// <summary>
    /// A window forwards its messages here. The lines reach the window through BeginInvoke, so no
    /// message needs handling.
    /// </summary>
    public static void WndProc(Message m)
    {
    }
  }
}
