/*
 * Drives the tool's frame loop at a fixed base rate. Each Update call sleeps off whatever is left
 * of the frame period, carrying any oversleep into the next frame. It recomputes Fps, Dt and Mag
 * about once a second, then runs the graphics manager's Update, the dynamics world's Update,
 * Refresh and Draw in that order. The timing values live in natively allocated counters that the
 * constructor creates and Dispose frees.
 */
using System;

using System.Windows.Forms;

namespace Mix.Tool
{
	public class Engine : System.IDisposable
	{
		private int m_BaseFps;

		private uint m_FrameCount;

		private uint m_NoDelayCount;

		private float m_Fps;

		private float m_Dt;

		private float m_Mag;

		/// <summary>
		/// Counter frequency in ticks per second, taken from Stopwatch.Frequency; every counter
		/// here is read and written as a long through its pointer.
		/// </summary>
		private unsafe _LARGE_INTEGER* m_Freq;

		private unsafe _LARGE_INTEGER* m_Period;

		private unsafe _LARGE_INTEGER* m_BeforeTime;

		private unsafe _LARGE_INTEGER* m_AfterTime;

		private unsafe _LARGE_INTEGER* m_TimeDiff;

		private unsafe _LARGE_INTEGER* m_SleepTime;

		/// <summary>
		/// Time slept beyond the planned sleep last frame, subtracted from the next sleep. It can
		/// be negative when Sleep returns early or the millisecond value was rounded down, which
		/// lengthens the next sleep.
		/// </summary>
		private unsafe _LARGE_INTEGER* m_OverSleepTime;

		private unsafe _LARGE_INTEGER* m_PrevCalcTime;

		private unsafe _LARGE_INTEGER* m_TempTime;

		private Mix.Tool.Dynamics.World m_DynamicsWorld;

		private Mix.Tool.Graphics.Manager m_GraphicsManager;

		/// <summary>
		/// Starts the engine at the base rate: the performance counters, the period of one frame
		/// (the counter frequency over baseFps), the graphics manager and the dynamics world.
		/// </summary>
		public unsafe Engine(int baseFps)
		{
			if (baseFps <= 0)
			{
				throw new ArgumentOutOfRangeException("baseFps");
			}
			this.m_BaseFps = baseFps;
			this.m_Freq = NewCounter();
			this.m_Period = NewCounter();
			this.m_BeforeTime = NewCounter();
			this.m_AfterTime = NewCounter();
			this.m_TimeDiff = NewCounter();
			this.m_SleepTime = NewCounter();
			this.m_OverSleepTime = NewCounter();
			this.m_PrevCalcTime = NewCounter();
			this.m_TempTime = NewCounter();
			*(long*)this.m_Freq = System.Diagnostics.Stopwatch.Frequency;
			*(long*)this.m_Period = *(long*)this.m_Freq / baseFps;
			Module1.QueryPerformanceCounter(this.m_BeforeTime);
			*(long*)this.m_PrevCalcTime = *(long*)this.m_BeforeTime;
			this.m_GraphicsManager = new Mix.Tool.Graphics.Manager();
			this.m_DynamicsWorld = new Mix.Tool.Dynamics.World();
		}

		private static unsafe _LARGE_INTEGER* NewCounter()
		{
			// Each counter is 8 zeroed bytes from the native allocator; _Dispose frees each with
			// the native delete.
			_LARGE_INTEGER* counter = (_LARGE_INTEGER*)Module1.@new(8u);
			*(long*)counter = 0L;
			return counter;
		}

		private unsafe void _Dispose()
		{
			Mix.Tool.Graphics.Manager graphicsManager = this.m_GraphicsManager;
			if (graphicsManager != null)
			{
				graphicsManager.Dispose();
			}
			Mix.Tool.Dynamics.World dynamicsWorld = this.m_DynamicsWorld;
			if (dynamicsWorld != null)
			{
				dynamicsWorld.Dispose();
			}
			// Each counter pointer is nulled after delete, so a repeated call skips it.
			_LARGE_INTEGER* freq = this.m_Freq;
			if (freq != null)
			{
				Module1.delete(freq);
				this.m_Freq = null;
			}
			_LARGE_INTEGER* period = this.m_Period;
			if (period != null)
			{
				Module1.delete(period);
				this.m_Period = null;
			}
			_LARGE_INTEGER* beforeTime = this.m_BeforeTime;
			if (beforeTime != null)
			{
				Module1.delete(beforeTime);
				this.m_BeforeTime = null;
			}
			_LARGE_INTEGER* afterTime = this.m_AfterTime;
			if (afterTime != null)
			{
				Module1.delete(afterTime);
				this.m_AfterTime = null;
			}
			_LARGE_INTEGER* timeDiff = this.m_TimeDiff;
			if (timeDiff != null)
			{
				Module1.delete(timeDiff);
				this.m_TimeDiff = null;
			}
			_LARGE_INTEGER* sleepTime = this.m_SleepTime;
			if (sleepTime != null)
			{
				Module1.delete(sleepTime);
				this.m_SleepTime = null;
			}
			_LARGE_INTEGER* overSleepTime = this.m_OverSleepTime;
			if (overSleepTime != null)
			{
				Module1.delete(overSleepTime);
				this.m_OverSleepTime = null;
			}
			_LARGE_INTEGER* prevCalcTime = this.m_PrevCalcTime;
			if (prevCalcTime != null)
			{
				Module1.delete(prevCalcTime);
				this.m_PrevCalcTime = null;
			}
			_LARGE_INTEGER* tempTime = this.m_TempTime;
			if (tempTime != null)
			{
				Module1.delete(tempTime);
				this.m_TempTime = null;
			}
		}

		public unsafe void Update()
		{
			Module1.QueryPerformanceCounter(this.m_AfterTime);
			*(long*)this.m_TimeDiff = *(long*)this.m_AfterTime - *(long*)this.m_BeforeTime;
			*(long*)this.m_SleepTime = *(long*)this.m_Period - *(long*)this.m_TimeDiff - *(long*)this.m_OverSleepTime;
			if (*(long*)this.m_SleepTime > 0L)
			{
				Module1.Sleep((uint)(*(long*)this.m_SleepTime * 1000L / *(long*)this.m_Freq));
				Module1.QueryPerformanceCounter(this.m_TempTime);
				*(long*)this.m_OverSleepTime = *(long*)this.m_TempTime - *(long*)this.m_AfterTime - *(long*)this.m_SleepTime;
			}
			else
			{
				*(long*)this.m_OverSleepTime = 0L;
				// Frames that do sleep do not reset this count, so it counts no-delay frames since
				// the last Sleep(0). On the 17th the thread gives up its time slice once with
				// Sleep(0) and the count restarts.
				uint num = this.m_NoDelayCount + (1u);
				this.m_NoDelayCount = num;
				if (num > 16u)
				{
					Module1.Sleep(0u);
					this.m_NoDelayCount = 0u;
				}
			}
			// Taken after the sleep, so the next frame's TimeDiff covers this frame's updates and
			// drawing as well.
			Module1.QueryPerformanceCounter(this.m_BeforeTime);
			this.m_FrameCount = this.m_FrameCount + 1u;
			Module1.QueryPerformanceCounter(this.m_TempTime);
			_LARGE_INTEGER* prevCalcTime = this.m_PrevCalcTime;
			_LARGE_INTEGER* tempTime = this.m_TempTime;
			long diff = *(long*)tempTime - *(long*)prevCalcTime;
			long freq = *(long*)this.m_Freq;
			// Recalculates only once more than one second of ticks has passed; until then Fps, Dt
			// and Mag keep their previous values, 0 at first.
			if (diff > freq)
			{
				// Example: 61 frames over 10,200,000 ticks at 10,000,000 per second gives about
				// 59.8 fps, a Dt of about 0.0167 and, with baseFps 60, a Mag of about 0.997.
				float fps = (float)((float)this.m_FrameCount / (float)diff * (float)freq);
				this.m_Fps = fps;
				// An fps whose magnitude is at most single-precision epsilon gives Dt 0 instead of
				// a division by it.
				this.m_Dt = (float)(System.Math.Abs(fps) <= 1.1920928955078125E-07 ? 0d : (1d / fps));
				this.m_Mag = (float)(this.m_Fps / ((double)this.m_BaseFps));
				*(long*)prevCalcTime = *(long*)tempTime;
				this.m_FrameCount = 0u;
			}
			// The dynamics world receives only Fps, while the graphics manager also gets the base
			// rate and Mag.
			this.m_GraphicsManager.Update(this.m_BaseFps, this.m_Fps, this.m_Mag);
			this.m_DynamicsWorld.Update(this.m_Fps);
			this.m_GraphicsManager.Refresh();
			this.m_GraphicsManager.Draw();
		}

		public int BaseFps
		{
			get { return this.m_BaseFps; }
		}

		public float Fps
		{
			get { return this.m_Fps; }
		}

		public float Dt
		{
			get { return this.m_Dt; }
		}

		public float Mag
		{
			get { return this.m_Mag; }
		}

		public Mix.Tool.Dynamics.World DynamicsWorld
		{
			get { return this.m_DynamicsWorld; }
		}

		public Mix.Tool.Graphics.Manager GraphicsManager
		{
			get { return this.m_GraphicsManager; }
		}

		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this._Dispose();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
}
