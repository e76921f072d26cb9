/*
 * Exposes the native graphics manager: the per-frame Update, Refresh and Draw calls, the root
 * directory path, and three nested objects. These forward effect package, perspective and mouse
 * sensitivity settings to the same native manager. Each nested object keeps its own copy of the
 * manager pointer and clears only that copy on Dispose. Engine.Update calls Update, then the
 * dynamics world's update, then Refresh and Draw, once per frame.
 */
namespace Mix.Tool.Graphics
{
	public partial class Manager : System.IDisposable
	{
		private unsafe Mix.Tool.Win32.Graphics.Manager* impl;

		private ShaderModels m_SupportShaderModels;

		private EffectPackageProperty m_EffectPackage;

		private PerspectiveProperty m_Perspective;

		private MouseSensitivityProperty m_MouseSensitivity;

		/// <summary>
		/// Receives the engine's base rate, its measured rate and their ratio unchanged; the last
		/// two are 0 until the engine has measured its first full second.
		/// </summary>
		internal unsafe void Update(int baseFps, float fps, float mag)
		{
			Module1.Manager_Update(this.impl, baseFps, fps, mag);
		}

		internal unsafe void Refresh()
		{
			Module1.Manager_Refresh(this.impl);
		}

		internal unsafe void Draw()
		{
			Module1.Manager_Draw(this.impl);
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "<ÀÛ¶ÆÒµ>")]
		public unsafe string RootDirectoryPath
		{
			// Copies the native characters into a new managed string on every read, so a returned
			// string does not follow later native changes.
			get { return new string(Module1.Manager_GetRootDirectoryPath(this.impl)); }
			// Directories shorter than four characters are ignored, as Manager_SetRootDirectoryPath does.
			set
			{
				// The string is pinned only for the block, so the pointer is valid just during
				// this call; a null value passes a null pointer.
				fixed (char* pDirectoryName = value)
				{
					Module1.Manager_SetRootDirectoryPath(this.impl, pDirectoryName);
				}
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays", Justification = "<ÀÛ¶ÆÒµ>")]
		public ShaderModels SupportShaderModels
		{
			get { return this.m_SupportShaderModels; }
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces", Justification = "<ÀÛ¶ÆÒµ>")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1719:PropertyNamesShouldNotMatchGetMethods", Justification = "<ÀÛ¶ÆÒµ>")]
		public EffectPackageProperty EffectPackage
		{
			get { return this.m_EffectPackage; }
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces", Justification = "<ÀÛ¶ÆÒµ>")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1719:PropertyNamesShouldNotMatchGetMethods", Justification = "<ÀÛ¶ÆÒµ>")]
		public PerspectiveProperty Perspective
		{
			get { return this.m_Perspective; }
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces", Justification = "<ÀÛ¶ÆÒµ>")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1719:PropertyNamesShouldNotMatchGetMethods", Justification = "<ÀÛ¶ÆÒµ>")]
		public MouseSensitivityProperty MouseSensitivity
		{
			get { return this.m_MouseSensitivity; }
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

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces", Justification = "<ÀÛ¶ÆÒµ>")]
		public class EffectPackageProperty : System.IDisposable
		{
			/// <summary>
			/// The owning manager's pointer, copied in; nothing here frees it.
			/// </summary>
			private unsafe Mix.Tool.Win32.Graphics.Manager* implManager;

			internal unsafe EffectPackageProperty(Mix.Tool.Win32.Graphics.Manager* _implManager)
				:
				base()
			{
				this.implManager = _implManager;
			}

			/// <summary>
			/// Clears only this object's copy; later calls on this object then pass a null pointer
			/// to the native functions.
			/// </summary>
			private unsafe void _Dispose()
			{
				this.implManager = null;
			}

			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue", Justification = "<ÀÛ¶ÆÒµ>")]
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "<ÀÛ¶ÆÒµ>")]
			public unsafe ShaderModels Models
			{
				get
				{
					// Native bits map one to one: 0x1 to DirectX9_3_0, 0x2 to DirectX10_4_0, 0x4
					// to DirectX11_5_0, and other bits are dropped. For example, 0x5 gives
					// DirectX9_3_0 | DirectX11_5_0.
					uint num = Module1.Manager_GetEffectPackageShaderModels(this.implManager);
					ShaderModels models = ShaderModels.Init;
					if ((num & 0x1u) != 0)
					{
						// With bit 0x1 set, the result starts from this member instead of Init;
						// without it, Init stays and the later members are OR-ed onto it.
						models = ShaderModels.DirectX9_3_0;
					}
					if ((num & 0x2u) != 0)
					{
						models = models | ShaderModels.DirectX10_4_0;
					}
					if ((num & 0x4u) != 0)
					{
						models = models | ShaderModels.DirectX11_5_0;
					}
					return models;
				}
			}

			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue", Justification = "<ÀÛ¶ÆÒµ>")]
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "<ÀÛ¶ÆÒµ>")]
			public unsafe ShaderProcessFlags ProcessFlags
			{
				get
				{
					// Native bits 0x1, 0x2, 0x4, 0x40 and 0x100 become Fog, Shadow, Refract,
					// Atmosphere and SSAO, and any other bit is dropped. For example, 0x10B gives
					// Fog | Shadow | SSAO, because its 0x8 bit has no mapping.
					uint num = Module1.Manager_GetEffectPackageProcessFlags(this.implManager);
					ShaderProcessFlags flags = ShaderProcessFlags.Init;
					if ((num & 0x1u) != 0)
					{
						// As with Models, bit 0x1 replaces Init rather than being OR-ed onto it.
						flags = ShaderProcessFlags.Fog;
					}
					if ((num & 0x2u) != 0)
					{
						flags = flags | ShaderProcessFlags.Shadow;
					}
					if ((num & 0x4u) != 0)
					{
						flags = flags | ShaderProcessFlags.Refract;
					}
					if ((num & 0x40u) != 0)
					{
						flags = flags | ShaderProcessFlags.Atmosphere;
					}
					if ((num & 0x100u) != 0)
					{
						flags = flags | ShaderProcessFlags.SSAO;
					}
					return flags;
				}
			}

			public unsafe void Save()
			{
				Module1.Manager_SaveEffectPackage(this.implManager);
			}

			/// <summary>
			/// Sets the shader models and process flags the package is built for, and the file
			/// (directory and name) it is saved to.
			/// </summary>
			public unsafe void Load(ShaderModels models, ShaderProcessFlags flags, string directoryPath, string name)
			{
				// Unlike the getters, which translate native bits case by case, this passes the
				// enums' own numeric values cast to uint.
				Module1.EffectPackage_Load(this.implManager, (uint)models, (uint)flags, directoryPath, name);
			}

			public unsafe void Compile()
			{
				Module1.Manager_CompileEffectPackage(this.implManager);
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

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces", Justification = "<ÀÛ¶ÆÒµ>")]
		public class PerspectiveProperty : System.IDisposable
		{
			private unsafe Mix.Tool.Win32.Graphics.Manager* implManager;

			internal unsafe PerspectiveProperty(Mix.Tool.Win32.Graphics.Manager* _implManager)
				:
				base()
			{
				this.implManager = _implManager;
			}

			private unsafe void _Dispose()
			{
				this.implManager = null;
			}

			/// <summary>
			/// Each perspective setter writes its value and then calls Manager_UpdatePerspective. Keep that
			/// pair together when adding a setting.
			/// </summary>
			public unsafe float FovY
			{
				get { return Module1.Manager_GetFovY(this.implManager); }
				set
				{
					Module1.Manager_SetFovY(this.implManager, value);
					Module1.Manager_UpdatePerspective(this.implManager);
				}
			}

			public unsafe float NearZ
			{
				get { return Module1.Manager_GetNearZ(this.implManager); }
				set
				{
					Module1.Manager_SetNearZ(this.implManager, value);
					Module1.Manager_UpdatePerspective(this.implManager);
				}
			}

			public unsafe float FarZ
			{
				get { return Module1.Manager_GetFarZ(this.implManager); }
				set
				{
					Module1.Manager_SetFarZ(this.implManager, value);
					Module1.Manager_UpdatePerspective(this.implManager);
				}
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

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces", Justification = "<ÀÛ¶ÆÒµ>")]
		public class MouseSensitivityProperty : System.IDisposable
		{
			private unsafe Mix.Tool.Win32.Graphics.Manager* implManager;

			internal unsafe MouseSensitivityProperty(Mix.Tool.Win32.Graphics.Manager* _implManager)
				:
				base()
			{
				this.implManager = _implManager;
			}

			private unsafe void _Dispose()
			{
				this.implManager = null;
			}

			public unsafe float Scaling
			{
				get { return Module1.Manager_GetScalingSensitivity(this.implManager); }
				// Unlike the perspective setters, the sensitivity setters write the value with no
				// follow-up native update call.
				set { Module1.Manager_SetScalingSensitivity(this.implManager, value); }
			}

			public unsafe float Rotation
			{
				get { return Module1.Manager_GetRotationSensitivity(this.implManager); }
				set { Module1.Manager_SetRotationSensitivity(this.implManager, value); }
			}

			public unsafe float Translation
			{
				get { return Module1.Manager_GetTranslationSensitivity(this.implManager); }
				set { Module1.Manager_SetTranslationSensitivity(this.implManager, value); }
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
}
