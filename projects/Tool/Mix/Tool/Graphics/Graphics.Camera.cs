/*
 * Wraps a native camera so the tool can read and change how the view is drawn and moved. Each
 * property and operation other than Dispose copies impl to a local, checks it for null and
 * forwards to one or two Module1 camera functions. Conversions happen at this boundary: fill mode
 * is mapped by name, draw type flags are cast bit for bit, and native float arrays are copied into
 * new Vector values. These members cache nothing, so every read returns the native state at that
 * moment. Dispose calls _Dispose only when disposing is true.
 */
namespace Mix.Tool.Graphics
{
	public partial class Camera : System.IDisposable
	{
		/// <summary>
		/// Every property and method below throws InvalidOperationException once impl is null.
		/// </summary>
		internal unsafe Mix.Tool.Win32.Graphics.Camera* impl;

		public unsafe bool InvisibleSelection
		{
			// U1 marshals the bool as a single byte across the native boundary, on the getter's
			// return and on the setter's parameter.
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				// impl is read into a local once, so the null check and the native call use the
				// same pointer value even if the field changes between them.
				Mix.Tool.Win32.Graphics.Camera* _impl = this.impl;
				if (_impl == null)
				{
					throw new System.InvalidOperationException();
				}
				return Module1.Camera_GetInvisibleSelection(_impl);
			}
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set
			{
				Mix.Tool.Win32.Graphics.Camera* _impl = this.impl;
				if (_impl == null)
				{
					throw new System.InvalidOperationException();
				}
				Module1.Camera_SetInvisibleSelection(_impl, value);
			}
		}

		public unsafe Mix.Tool.Graphics.Camera.FillModes FillMode
		{
			get
			{
				Mix.Tool.Win32.Graphics.Camera* _impl = this.impl;
				if (_impl == null)
				{
					throw new System.InvalidOperationException();
				}
				// Any native fill mode other than solid, point included, is reported as Wireframe.
				Camera.FillModes fillMode = Camera.FillModes.Wireframe;
				_D3DFILLMODE nativeFillMode = Module1.Camera_GetFillMode(_impl);
				if (nativeFillMode == _D3DFILLMODE.D3DFILL_SOLID)
				{
					fillMode = Camera.FillModes.Solid;
				}
				return fillMode;
			}
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "<ÀÛ¶ÆÒµ>")]
			set
			{
				Mix.Tool.Win32.Graphics.Camera* _impl = this.impl;
				if (_impl == null)
				{
					throw new System.InvalidOperationException();
				}
				// Values other than Wireframe and Solid are ignored without error.
				if (value == Camera.FillModes.Wireframe)
				{
					// If the native mode is point, FillMode reads Wireframe, and writing that
					// value back sends D3DFILL_WIREFRAME. A read followed by a write can therefore
					// change the native mode. The return stops the Solid check from also running.
					Module1.Camera_SetFillMode(_impl, _D3DFILLMODE.D3DFILL_WIREFRAME);
					return;
				}
				if (value == Camera.FillModes.Solid)
				{
					Module1.Camera_SetFillMode(_impl, _D3DFILLMODE.D3DFILL_SOLID);
				}
			}
		}

		public unsafe Mix.Tool.Graphics.Camera.DrawTypes DrawType
		{
			get
			{
				Mix.Tool.Win32.Graphics.Camera* _impl = this.impl;
				// The null check is inverted here, unlike the other members, but a null pointer
				// still ends at the throw below.
				if (_impl != null)
				{
					// Cast straight through, so DrawTypes bits must match the native flags.
					// Unknown bits pass unchanged in both directions.
					return (Camera.DrawTypes)(int)Module1.Camera_GetDrawType(_impl);
				}
				throw new System.InvalidOperationException();
			}
			set
			{
				Mix.Tool.Win32.Graphics.Camera* _impl = this.impl;
				if (_impl == null)
				{
					throw new System.InvalidOperationException();
				}
				// The flags go out as their raw number. Example: Grid | Collision is 1 + 64 = 65
				// and is sent as 65, and None sends 0.
				Module1.Camera_SetDrawType(_impl, (uint)value);
			}
		}

		public unsafe float DefaultDistance
		{
			get
			{
				Mix.Tool.Win32.Graphics.Camera* _impl = this.impl;
				if (_impl == null)
				{
					throw new System.InvalidOperationException();
				}
				return Module1.Camera_GetDefaultDistance(_impl);
			}
			// No range check is made here, so any float, including a negative value or NaN, goes
			// straight to the native camera. The same holds for the Distance setter.
			set
			{
				Mix.Tool.Win32.Graphics.Camera* _impl = this.impl;
				if (_impl == null)
				{
					throw new System.InvalidOperationException();
				}
				Module1.Camera_SetDefaultDistance(_impl, value);
			}
		}

		public unsafe float Distance
		{
			get
			{
				Mix.Tool.Win32.Graphics.Camera* _impl = this.impl;
				if (_impl == null)
				{
					throw new System.InvalidOperationException();
				}
				return Module1.Camera_GetDistance(_impl);
			}
			set
			{
				Mix.Tool.Win32.Graphics.Camera* _impl = this.impl;
				if (_impl == null)
				{
					throw new System.InvalidOperationException();
				}
				Module1.Camera_SetDistance(_impl, value);
			}
		}

		/// <summary>
		/// Unlike Target, LocalPosition, Position and Direction, all four components come from
		/// native memory, and w is not forced to 1.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays", Justification = "<ÀÛ¶ÆÒµ>")]
		public unsafe Mix.Tool.Math.Vector Pose
		{
			get
			{
				Mix.Tool.Win32.Graphics.Camera* _impl = this.impl;
				if (_impl == null)
				{
					throw new System.InvalidOperationException();
				}
				// The four native floats are copied in order.
				float* _quaternion = (float*)Module1.Camera_GetPose(_impl);
				// Each read builds a new Vector, so changing the returned value does not affect
				// the camera.
				return new Mix.Tool.Math.Vector(_quaternion[0], _quaternion[1], _quaternion[2], _quaternion[3]);
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays", Justification = "<ÀÛ¶ÆÒµ>")]
		public unsafe Mix.Tool.Math.Vector Target
		{
			get
			{
				Mix.Tool.Win32.Graphics.Camera* _impl = this.impl;
				if (_impl == null)
				{
					throw new System.InvalidOperationException();
				}
				float* _vector = (float*)Module1.Camera_GetTarget(_impl);
				// Only x, y and z are read and w is always 1, as in LocalPosition, Position and
				// Direction.
				return new Mix.Tool.Math.Vector(_vector[0], _vector[1], _vector[2], 1f);
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays", Justification = "<ÀÛ¶ÆÒµ>")]
		public unsafe Mix.Tool.Math.Vector LocalPosition
		{
			get
			{
				Mix.Tool.Win32.Graphics.Camera* _impl = this.impl;
				if (_impl == null)
				{
					throw new System.InvalidOperationException();
				}
				float* _vector = (float*)Module1.Camera_GetLocalPosition(_impl);
				return new Mix.Tool.Math.Vector(_vector[0], _vector[1], _vector[2], 1f);
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays", Justification = "<ÀÛ¶ÆÒµ>")]
		public unsafe Mix.Tool.Math.Vector Position
		{
			get
			{
				Mix.Tool.Win32.Graphics.Camera* _impl = this.impl;
				if (_impl == null)
				{
					throw new System.InvalidOperationException();
				}
				float* _vector = (float*)Module1.Camera_GetPosition(_impl);
				return new Mix.Tool.Math.Vector(_vector[0], _vector[1], _vector[2], 1f);
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays", Justification = "<ÀÛ¶ÆÒµ>")]
		public unsafe Mix.Tool.Math.Vector Direction
		{
			get
			{
				Mix.Tool.Win32.Graphics.Camera* _impl = this.impl;
				if (_impl == null)
				{
					throw new System.InvalidOperationException();
				}
				float* _vector = (float*)Module1.Camera_GetDirection(_impl);
				return new Mix.Tool.Math.Vector(_vector[0], _vector[1], _vector[2], 1f);
			}
		}

		public unsafe void ResetDistation()
		{
			Mix.Tool.Win32.Graphics.Camera* _impl = this.impl;
			if (_impl == null)
			{
				throw new System.InvalidOperationException();
			}
			Module1.Camera_ResetDistance(_impl);
		}

		/// <summary>
		/// d is passed unchanged as an int and is neither checked nor scaled on this side.
		/// </summary>
		public unsafe void Distation(int d)
		{
			Mix.Tool.Win32.Graphics.Camera* _impl = this.impl;
			if (_impl == null)
			{
				throw new System.InvalidOperationException();
			}
			Module1.Camera_ChangeDistance(_impl, d);
		}

		public unsafe void ResetRotation()
		{
			Mix.Tool.Win32.Graphics.Camera* _impl = this.impl;
			if (_impl == null)
			{
				throw new System.InvalidOperationException();
			}
			Module1.Camera_ResetRotation(_impl);
		}

		/// <summary>
		/// h and v go to Camera_Rotate in that order without checks. Translation and RotationLight
		/// pass their pair the same way to their own native calls.
		/// </summary>
		public unsafe void Rotation(int h, int v)
		{
			Mix.Tool.Win32.Graphics.Camera* _impl = this.impl;
			if (_impl == null)
			{
				throw new System.InvalidOperationException();
			}
			Module1.Camera_Rotate(_impl, h, v);
		}

		public unsafe void ResetTranslation()
		{
			Mix.Tool.Win32.Graphics.Camera* _impl = this.impl;
			if (_impl == null)
			{
				throw new System.InvalidOperationException();
			}
			Module1.Camera_ResetTranslation(_impl);
		}

		public unsafe void Translation(int h, int v)
		{
			Mix.Tool.Win32.Graphics.Camera* _impl = this.impl;
			if (_impl == null)
			{
				throw new System.InvalidOperationException();
			}
			Module1.Camera_Translate(_impl, h, v);
		}

		public unsafe void RotationLight(int h, int v)
		{
			Mix.Tool.Win32.Graphics.Camera* _impl = this.impl;
			if (_impl == null)
			{
				throw new System.InvalidOperationException();
			}
			Module1.Camera_RotateLight(_impl, h, v);
		}

		/// <summary>
		/// Only the disposing path does anything, so a call with false has no effect in this
		/// method.
		/// </summary>
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this._Dispose();
			}
		}

		/// <summary>
		/// SuppressFinalize runs after Dispose(true) returns, so it is skipped if _Dispose throws.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Combinable bit flags. Default is Grid, Light and Body (7). All is every flag up to
		/// PrimitiveCount (1023).
		/// </summary>
		[System.Flags]
		public enum DrawTypes
		{
			/// <summary>
			/// None is the empty set: DrawType set to None clears every flag on the native side by
			/// sending 0.
			/// </summary>
			None = 0,
			Grid = 1,
			Light = 2,
			Body = 4,
			ViewVolume = 8,
			Bone = 16,
			KinematicCharacter = 32,
			Collision = 64,
			Joint = 128,
			FramesPerSec = 256,
			/// <summary>
			/// PrimitiveCount is the highest flag, so a new flag would take 1024 and would also
			/// need adding to All.
			/// </summary>
			PrimitiveCount = 512,
			Default = 1|2|4,
			All = 1|2|4|8|16|32|64|128|256|512,
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "long", Justification = "<ÀÛ¶ÆÒµ>")]
		public enum FillModes
		{
			/// <summary>
			/// The FillMode property maps these to D3D fill modes by name, not by number.
			/// </summary>
			Wireframe = 0,
			/// <summary>
			/// The FillMode property uses these names, not their numbers, to pick the native mode.
			/// </summary>
			Solid = 1,
		}
	}
}
