internal partial class Module1 {
    /// <summary>
    /// Reads the diffuse on/off byte at offset 196. Any non-zero byte counts as on, and the U1
    /// marshalling returns the result as a single byte.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool Material_GetDiffuseState(Mix.Tool.Win32.Graphics.Material* material) {
        return *((byte*)material + 196) != 0;
    }
    /// <summary>
    /// Writes only when the value changes. It then pushes the material to its slot through dup if
    /// the auto-update byte at offset 8 is exactly 1 and the slot pointer at offset 4 is set. The
    /// type setters and texture loaders below use the same notify pattern. A stored byte other than
    /// 0 or 1 never equals the comparison value, so it is always rewritten.
    /// </summary>
    internal static unsafe void Material_SetDiffuseState(Mix.Tool.Win32.Graphics.Material* material, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool state) {
        if (*((byte*)material + 196) != (state ? 1 : 0)) {
            *((bool*)material + 196) = state;
            if (*((byte*)material + 8) == 1) {
                // The slot address is stored as an int at byte offset 4 (int index 1) and cast
                // back to a pointer here.
                Mix.Tool.Win32.Graphics.MaterialSlot* slot = (Mix.Tool.Win32.Graphics.MaterialSlot*)(*((int*)material + 1));
                if (slot != null) {
                    dup(slot, material, true);
                }
            }
        }
    }
    internal static unsafe float Material_GetDiffuseHardness(Mix.Tool.Win32.Graphics.Material* material) {
        return *(float*)((byte*)material + 200);
    }
    /// <summary>
    /// Diffuse hardness and scale sit at offsets 200 and 204. These plain setters store the value
    /// without notifying the slot, unlike the state and type setters.
    /// </summary>
    internal static unsafe void Material_SetDiffuseHardness(Mix.Tool.Win32.Graphics.Material* material, float hardness) {
        *(float*)((byte*)material + 200) = hardness;
    }
    internal static unsafe float Material_GetDiffuseScale(Mix.Tool.Win32.Graphics.Material* material) {
        return *(float*)((byte*)material + 204);
    }
    internal static unsafe void Material_SetDiffuseScale(Mix.Tool.Win32.Graphics.Material* material, float scale) {
        *(float*)((byte*)material + 204) = scale;
    }
    /// <summary>
    /// The texture pointer is held as an int at index 46, byte offset 184. Zero means no diffuse
    /// texture is loaded.
    /// </summary>
    internal static unsafe Mix.Tool.Win32.Graphics.Texture* Material_GetDiffuseTexture(Mix.Tool.Win32.Graphics.Material* material) {
        return (Mix.Tool.Win32.Graphics.Texture*)(*((int*)material + 46));
    }
    /// <summary>
    /// Rebuilds the diffuse texture from the name block at offset 160. Returns false with no change
    /// if there is no manager instance, and false if a non-empty name fails to load. Otherwise
    /// returns true, including when the name is empty and the channel is left without a texture.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool Material_LoadDiffuseTexture(Mix.Tool.Win32.Graphics.Material* material) {
        std.bb* fileName;
        Mix.Tool.Win32.Graphics.MaterialSlot* slot;
        Mix.Tool.Win32.Graphics.FileTexture* texture;
        char* path;
        uint current;
        Mix.Tool.Win32.Graphics.Manager* manager = Manager_GetInstance();
        if (manager == null) {
            return false;
        }
        // Any existing texture is released first through che, which receives the address 4 bytes
        // past it. The field is then zeroed, so a skipped or failed load never leaves the old
        // pointer behind.
        current = (uint)(*((int*)material + 46));
        if (current != 0u) {
            che(current + 4u);
            *((int*)material + 46) = 0;
        }
        // The int at byte 176, inside the name block, must be non-zero for a load to be tried.
        // When it is zero the channel stays empty and the method still returns true.
        if ((uint)(*((int*)material + 44)) > 0u) {
            fileName = (std.bb*)((byte*)material + 160);
            // When the int at byte 20 of the name block is 8 or more, the characters are reached
            // through a pointer stored at the block's start. Below 8, they are read in place from
            // the block itself.
            if (8u <= (uint)(*((int*)fileName + 5))) {
                path = (char*)(*((int*)fileName));
            } else {
                path = (char*)fileName;
            }
            // The result of dag is stored before the null check. A failed load therefore leaves
            // the field at zero and returns false before the slot is notified.
            texture = dag(manager, path);
            *((int*)material + 46) = (int)texture;
            if (texture == null) {
                return false;
            }
        }
        // Only a successful or empty load reaches this notify step, which follows the same
        // auto-update rule as the setters.
        if (*((byte*)material + 8) == 1) {
            slot = (Mix.Tool.Win32.Graphics.MaterialSlot*)(*((int*)material + 1));
            if (slot != null) {
                dup(slot, material, true);
            }
        }
        return true;
    }
    /// <summary>
    /// Calls dqh with the material and the given name, then runs the parameterless loader and
    /// returns its result unchanged.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool Material_LoadDiffuseTexture(Mix.Tool.Win32.Graphics.Material* material, char* pFileName) {
        dqh(material, pFileName);
        return Material_LoadDiffuseTexture(material);
    }
    /// <summary>
    /// Packs diffuse values into a four-float vector: x is the float at offset 192, y the hardness
    /// at 200, z the scale at 204, and w is zero. For example 0.8, 2.0 and 1.5 give (0.8, 2, 1.5,
    /// 0). The caller supplies the storage and gets the same pointer back.
    /// </summary>
    internal static unsafe D3DXVECTOR4* Material_GetDiffuseParams(Mix.Tool.Win32.Graphics.Material* material, D3DXVECTOR4* result) {
        float scale, hardness;
        float value = *(float*)((byte*)material + 192);
        hardness = *(float*)((byte*)material + 200);
        scale = *(float*)((byte*)material + 204);
        *(float*)result = value;
        *((float*)result + 1) = hardness;
        *((float*)result + 2) = scale;
        *((float*)result + 3) = 0f;
        return result;
    }
    /// <summary>
    /// The specular type is an int at index 52, byte offset 208. Material_UpdateShaderFlags maps
    /// values 1, 2 and 3 to distinct bits, and for 0 it skips every specular and reflect bit.
    /// </summary>
    internal static unsafe Mix.Tool.Win32.Graphics.SPECULAR_TYPE Material_GetSpecularType(Mix.Tool.Win32.Graphics.Material* material) {
        return (Mix.Tool.Win32.Graphics.SPECULAR_TYPE)(*((int*)material + 52));
    }
    /// <summary>
    /// Like the diffuse state setter, this writes and notifies the slot only on an actual change,
    /// so setting the same type again causes no dup call.
    /// </summary>
    internal static unsafe void Material_SetSpecularType(Mix.Tool.Win32.Graphics.Material* material, Mix.Tool.Win32.Graphics.SPECULAR_TYPE type) {
        if (*((int*)material + 52) != (int)type) {
            *((int*)material + 52) = (int)type;
            if (*((byte*)material + 8) == 1) {
                Mix.Tool.Win32.Graphics.MaterialSlot* slot = (Mix.Tool.Win32.Graphics.MaterialSlot*)(*((int*)material + 1));
                if (slot != null) {
                    dup(slot, material, true);
                }
            }
        }
    }
    /// <summary>
    /// Returns a pointer into the material rather than a copy. Writes through it change the stored
    /// color at offset 212 directly, with no slot notification.
    /// </summary>
    internal static unsafe D3DXVECTOR4* Material_GetSpecularColor(Mix.Tool.Win32.Graphics.Material* material) {
        return (D3DXVECTOR4*)((byte*)material + 212);
    }
    /// <summary>
    /// Specular hardness, Fresnel, scale and roughness sit at offsets 228, 236, 232 and 240. Their
    /// setters store the value without notifying the slot.
    /// </summary>
    internal static unsafe float Material_GetSpecularHardness(Mix.Tool.Win32.Graphics.Material* material) {
        return *(float*)((byte*)material + 228);
    }
    internal static unsafe void Material_SetSpecularHardness(Mix.Tool.Win32.Graphics.Material* material, float hardness) {
        *(float*)((byte*)material + 228) = hardness;
    }
    internal static unsafe float Material_GetSpecularScale(Mix.Tool.Win32.Graphics.Material* material) {
        return *(float*)((byte*)material + 232);
    }
    internal static unsafe void Material_SetSpecularScale(Mix.Tool.Win32.Graphics.Material* material, float scale) {
        *(float*)((byte*)material + 232) = scale;
    }
    internal static unsafe float Material_GetSpecularFresnel(Mix.Tool.Win32.Graphics.Material* material) {
        return *(float*)((byte*)material + 236);
    }
    internal static unsafe void Material_SetSpecularFresnel(Mix.Tool.Win32.Graphics.Material* material, float fresnel) {
        *(float*)((byte*)material + 236) = fresnel;
    }
    internal static unsafe float Material_GetSpecularRoughness(Mix.Tool.Win32.Graphics.Material* material) {
        return *(float*)((byte*)material + 240);
    }
    internal static unsafe void Material_SetSpecularRoughness(Mix.Tool.Win32.Graphics.Material* material, float roughness) {
        *(float*)((byte*)material + 240) = roughness;
    }
    /// <summary>
    /// The specular texture pointer is the int at index 67, byte offset 268; zero means none is
    /// loaded.
    /// </summary>
    internal static unsafe Mix.Tool.Win32.Graphics.Texture* Material_GetSpecularTexture(Mix.Tool.Win32.Graphics.Material* material) {
        return (Mix.Tool.Win32.Graphics.Texture*)(*((int*)material + 67));
    }
    /// <summary>
    /// Same steps as the diffuse loader, using the name block at 244, the non-zero test on the int
    /// at byte 260 and the texture field at 268.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool Material_LoadSpecularTexture(Mix.Tool.Win32.Graphics.Material* material) {
        std.bb* fileName;
        Mix.Tool.Win32.Graphics.MaterialSlot* slot;
        Mix.Tool.Win32.Graphics.FileTexture* texture;
        char* path;
        uint current;
        Mix.Tool.Win32.Graphics.Manager* manager = Manager_GetInstance();
        if (manager == null) {
            return false;
        }
        current = (uint)(*((int*)material + 67));
        if (current != 0u) {
            che(current + 4u);
            *((int*)material + 67) = 0;
        }
        if ((uint)(*((int*)material + 65)) > 0u) {
            fileName = (std.bb*)((byte*)material + 244);
            if (8u <= (uint)(*((int*)fileName + 5))) {
                path = (char*)(*((int*)fileName));
            } else {
                path = (char*)fileName;
            }
            texture = dag(manager, path);
            *((int*)material + 67) = (int)texture;
            if (texture == null) {
                return false;
            }
        }
        if (*((byte*)material + 8) == 1) {
            slot = (Mix.Tool.Win32.Graphics.MaterialSlot*)(*((int*)material + 1));
            if (slot != null) {
                dup(slot, material, true);
            }
        }
        return true;
    }
    /// <summary>
    /// Calls dqy with the name, then reloads and returns the loader's result.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool Material_LoadSpecularTexture(Mix.Tool.Win32.Graphics.Material* material, char* pFileName) {
        dqy(material, pFileName);
        return Material_LoadSpecularTexture(material);
    }
    /// <summary>
    /// x is the hardness and y the scale; z and w are zero. For example hardness 16 and scale 0.5
    /// give (16, 0.5, 0, 0).
    /// </summary>
    internal static unsafe D3DXVECTOR4* Material_GetSpecularParams(Mix.Tool.Win32.Graphics.Material* material, D3DXVECTOR4* result) {
        float scale;
        float hardness = *(float*)((byte*)material + 228);
        scale = *(float*)((byte*)material + 232);
        *(float*)result = hardness;
        *((float*)result + 1) = scale;
        *((float*)result + 2) = 0f;
        *((float*)result + 3) = 0f;
        return result;
    }
    /// <summary>
    /// x is the Fresnel value at offset 236, y the reciprocal of the roughness, z the roughness
    /// squared, and w is zero. A roughness of 0.5 gives y = 2 and z = 0.25.
    /// </summary>
    internal static unsafe D3DXVECTOR4* Material_GetSpecularRoughnessParams(Mix.Tool.Win32.Graphics.Material* material, D3DXVECTOR4* result) {
        float roughness = *(float*)((byte*)material + 240);
        float inverse;
        // A roughness whose magnitude is at most 1.1920928955078125E-07 gets 0 instead of a
        // reciprocal, so a zero roughness never turns into infinity. The test is done in double.
        // NaN fails both comparisons and yields a NaN reciprocal.
        if (!(-1.1920928955078125E-07d <= roughness) || !(1.1920928955078125E-07d >= roughness)) {
            inverse = (float)(1d / roughness);
        } else {
            inverse = 0f;
        }
        *(float*)result = *(float*)((byte*)material + 236);
        *((float*)result + 1) = inverse;
        // The square is computed in double and narrowed once; for example 0.1 squares to about
        // 0.01.
        double value = roughness;
        *((float*)result + 2) = (float)(value * value);
        *((float*)result + 3) = 0f;
        return result;
    }
    /// <summary>
    /// The reflect type is the int at index 68, byte offset 272. In the shader flags, type 1 adds
    /// one bit and type 2 adds two.
    /// </summary>
    internal static unsafe Mix.Tool.Win32.Graphics.REFLECT_TYPE Material_GetReflectType(Mix.Tool.Win32.Graphics.Material* material) {
        return (Mix.Tool.Win32.Graphics.REFLECT_TYPE)(*((int*)material + 68));
    }
    /// <summary>
    /// Writes and notifies only when the type actually changes, following the same auto-update rule
    /// as the other type setters.
    /// </summary>
    internal static unsafe void Material_SetReflectType(Mix.Tool.Win32.Graphics.Material* material, Mix.Tool.Win32.Graphics.REFLECT_TYPE type) {
        if (*((int*)material + 68) != (int)type) {
            *((int*)material + 68) = (int)type;
            if (*((byte*)material + 8) == 1) {
                Mix.Tool.Win32.Graphics.MaterialSlot* slot = (Mix.Tool.Win32.Graphics.MaterialSlot*)(*((int*)material + 1));
                if (slot != null) {
                    dup(slot, material, true);
                }
            }
        }
    }
    /// <summary>
    /// The reflect floats are stored as intensity (276), scale (280), bias (284), exposure (288)
    /// and ratio (292). These accessors do not notify the slot.
    /// </summary>
    internal static unsafe float Material_GetReflectScale(Mix.Tool.Win32.Graphics.Material* material) {
        return *(float*)((byte*)material + 280);
    }
    internal static unsafe void Material_SetReflectScale(Mix.Tool.Win32.Graphics.Material* material, float scale) {
        *(float*)((byte*)material + 280) = scale;
    }
    internal static unsafe float Material_GetReflectIntensity(Mix.Tool.Win32.Graphics.Material* material) {
        return *(float*)((byte*)material + 276);
    }
    internal static unsafe void Material_SetReflectIntensity(Mix.Tool.Win32.Graphics.Material* material, float intensity) {
        *(float*)((byte*)material + 276) = intensity;
    }
    internal static unsafe float Material_GetReflectBias(Mix.Tool.Win32.Graphics.Material* material) {
        return *(float*)((byte*)material + 284);
    }
    internal static unsafe void Material_SetReflectBias(Mix.Tool.Win32.Graphics.Material* material, float bias) {
        *(float*)((byte*)material + 284) = bias;
    }
    internal static unsafe float Material_GetReflectExposure(Mix.Tool.Win32.Graphics.Material* material) {
        return *(float*)((byte*)material + 288);
    }
    internal static unsafe void Material_SetReflectExposure(Mix.Tool.Win32.Graphics.Material* material, float exprosure) {
        *(float*)((byte*)material + 288) = exprosure;
    }
    internal static unsafe float Material_GetReflectRatio(Mix.Tool.Win32.Graphics.Material* material) {
        return *(float*)((byte*)material + 292);
    }
    internal static unsafe void Material_SetReflectRatio(Mix.Tool.Win32.Graphics.Material* material, float ratio) {
        *(float*)((byte*)material + 292) = ratio;
    }
    /// <summary>
    /// Orders the vector as scale, intensity, bias and exposure, which differs from the memory
    /// order where intensity comes first. The ratio is not included.
    /// </summary>
    internal static unsafe D3DXVECTOR4* Material_GetReflectParams(Mix.Tool.Win32.Graphics.Material* material, D3DXVECTOR4* result) {
        float exposure, bias, intensity;
        float scale = *(float*)((byte*)material + 280);
        intensity = *(float*)((byte*)material + 276);
        bias = *(float*)((byte*)material + 284);
        exposure = *(float*)((byte*)material + 288);
        *(float*)result = scale;
        *((float*)result + 1) = intensity;
        *((float*)result + 2) = bias;
        *((float*)result + 3) = exposure;
        return result;
    }
    /// <summary>
    /// Returns a pointer into the material at offset 296, so the color can be edited in place
    /// without notifying the slot.
    /// </summary>
    internal static unsafe D3DXVECTOR4* Material_GetEmissiveColor(Mix.Tool.Win32.Graphics.Material* material) {
        return (D3DXVECTOR4*)((byte*)material + 296);
    }
    internal static unsafe float Material_GetEmissiveScale(Mix.Tool.Win32.Graphics.Material* material) {
        return *(float*)((byte*)material + 312);
    }
    internal static unsafe void Material_SetEmissiveScale(Mix.Tool.Win32.Graphics.Material* material, float scale) {
        *(float*)((byte*)material + 312) = scale;
    }
    /// <summary>
    /// The emissive texture pointer is the int at index 85, byte offset 340; zero means none is
    /// loaded.
    /// </summary>
    internal static unsafe Mix.Tool.Win32.Graphics.Texture* Material_GetEmissiveTexture(Mix.Tool.Win32.Graphics.Material* material) {
        return (Mix.Tool.Win32.Graphics.Texture*)(*((int*)material + 85));
    }
    /// <summary>
    /// Same steps as the diffuse loader, using the name block at 316, the non-zero test at byte 332
    /// and the texture field at 340.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool Material_LoadEmissiveTexture(Mix.Tool.Win32.Graphics.Material* material) {
        std.bb* fileName;
        Mix.Tool.Win32.Graphics.MaterialSlot* slot;
        Mix.Tool.Win32.Graphics.FileTexture* texture;
        char* path;
        uint current;
        Mix.Tool.Win32.Graphics.Manager* manager = Manager_GetInstance();
        if (manager == null) {
            return false;
        }
        current = (uint)(*((int*)material + 85));
        if (current != 0u) {
            che(current + 4u);
            *((int*)material + 85) = 0;
        }
        if ((uint)(*((int*)material + 83)) > 0u) {
            fileName = (std.bb*)((byte*)material + 316);
            if (8u <= (uint)(*((int*)fileName + 5))) {
                path = (char*)(*((int*)fileName));
            } else {
                path = (char*)fileName;
            }
            texture = dag(manager, path);
            *((int*)material + 85) = (int)texture;
            if (texture == null) {
                return false;
            }
        }
        if (*((byte*)material + 8) == 1) {
            slot = (Mix.Tool.Win32.Graphics.MaterialSlot*)(*((int*)material + 1));
            if (slot != null) {
                dup(slot, material, true);
            }
        }
        return true;
    }
    /// <summary>
    /// Calls drv with the name, then reloads and returns the loader's result.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool Material_LoadEmissiveTexture(Mix.Tool.Win32.Graphics.Material* material, char* pFileName) {
        drv(material, pFileName);
        return Material_LoadEmissiveTexture(material);
    }
    /// <summary>
    /// Only x carries data: the emissive scale at offset 312. The y, z and w components are zero.
    /// </summary>
    internal static unsafe D3DXVECTOR4* Material_GetEmissiveParams(Mix.Tool.Win32.Graphics.Material* material, D3DXVECTOR4* result) {
        *(float*)result = *(float*)((byte*)material + 312);
        *((float*)result + 1) = 0f;
        *((float*)result + 2) = 0f;
        *((float*)result + 3) = 0f;
        return result;
    }
    /// <summary>
    /// The bump texture pointer is the int at index 92, byte offset 368. Material_UpdateShaderFlags
    /// also tests it for the bump and wave bits.
    /// </summary>
    internal static unsafe Mix.Tool.Win32.Graphics.Texture* Material_GetBumpTexture(Mix.Tool.Win32.Graphics.Material* material) {
        return (Mix.Tool.Win32.Graphics.Texture*)(*((int*)material + 92));
    }
    /// <summary>
    /// Same steps as the diffuse loader, using the name block at 344, the non-zero test at byte 360
    /// and the texture field at 368.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool Material_LoadBumpTexture(Mix.Tool.Win32.Graphics.Material* material) {
        std.bb* fileName;
        Mix.Tool.Win32.Graphics.MaterialSlot* slot;
        Mix.Tool.Win32.Graphics.FileTexture* texture;
        char* path;
        uint current;
        Mix.Tool.Win32.Graphics.Manager* manager = Manager_GetInstance();
        if (manager == null) {
            return false;
        }
        current = (uint)(*((int*)material + 92));
        if (current != 0u) {
            che(current + 4u);
            *((int*)material + 92) = 0;
        }
        if ((uint)(*((int*)material + 90)) > 0u) {
            fileName = (std.bb*)((byte*)material + 344);
            if (8u <= (uint)(*((int*)fileName + 5))) {
                path = (char*)(*((int*)fileName));
            } else {
                path = (char*)fileName;
            }
            texture = dag(manager, path);
            *((int*)material + 92) = (int)texture;
            if (texture == null) {
                return false;
            }
        }
        if (*((byte*)material + 8) == 1) {
            slot = (Mix.Tool.Win32.Graphics.MaterialSlot*)(*((int*)material + 1));
            if (slot != null) {
                dup(slot, material, true);
            }
        }
        return true;
    }
    /// <summary>
    /// Calls dsa with the name, then reloads and returns the loader's result.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool Material_LoadBumpTexture(Mix.Tool.Win32.Graphics.Material* material, char* pFileName) {
        dsa(material, pFileName);
        return Material_LoadBumpTexture(material);
    }
    /// <summary>
    /// The bump type is the int at index 93. Material_UpdateShaderFlags adds an extra bit when it
    /// is 1 and a bump texture is loaded.
    /// </summary>
    internal static unsafe Mix.Tool.Win32.Graphics.BUMP_TYPE Material_GetBumpType(Mix.Tool.Win32.Graphics.Material* material) {
        return (Mix.Tool.Win32.Graphics.BUMP_TYPE)(*((int*)material + 93));
    }
    internal static unsafe void Material_SetBumpType(Mix.Tool.Win32.Graphics.Material* material, Mix.Tool.Win32.Graphics.BUMP_TYPE type) {
        if (*((int*)material + 93) != (int)type) {
            *((int*)material + 93) = (int)type;
            if (*((byte*)material + 8) == 1) {
                Mix.Tool.Win32.Graphics.MaterialSlot* slot = (Mix.Tool.Win32.Graphics.MaterialSlot*)(*((int*)material + 1));
                if (slot != null) {
                    dup(slot, material, true);
                }
            }
        }
    }
    /// <summary>
    /// The bump scale float at 376 and the integer bump sample at index 95 (byte 380) are stored
    /// without slot notification.
    /// </summary>
    internal static unsafe float Material_GetBumpScale(Mix.Tool.Win32.Graphics.Material* material) {
        return *(float*)((byte*)material + 376);
    }
    internal static unsafe void Material_SetBumpScale(Mix.Tool.Win32.Graphics.Material* material, float scale) {
        *(float*)((byte*)material + 376) = scale;
    }
    internal static unsafe int Material_GetBumpSample(Mix.Tool.Win32.Graphics.Material* material) {
        return *((int*)material + 95);
    }
    internal static unsafe void Material_SetBumpSample(Mix.Tool.Win32.Graphics.Material* material, int sample) {
        *((int*)material + 95) = sample;
    }
    /// <summary>
    /// The wave type is the int at index 96. For kind 1 materials, the value 1 can add a shader
    /// bit.
    /// </summary>
    internal static unsafe Mix.Tool.Win32.Graphics.WAVE_TYPE Material_GetWaveType(Mix.Tool.Win32.Graphics.Material* material) {
        return (Mix.Tool.Win32.Graphics.WAVE_TYPE)(*((int*)material + 96));
    }
    internal static unsafe void Material_SetWaveType(Mix.Tool.Win32.Graphics.Material* material, Mix.Tool.Win32.Graphics.WAVE_TYPE type) {
        if (*((int*)material + 96) != (int)type) {
            *((int*)material + 96) = (int)type;
            if (*((byte*)material + 8) == 1) {
                Mix.Tool.Win32.Graphics.MaterialSlot* slot = (Mix.Tool.Win32.Graphics.MaterialSlot*)(*((int*)material + 1));
                if (slot != null) {
                    dup(slot, material, true);
                }
            }
        }
    }
    /// <summary>
    /// Reads the int at index 97, byte offset 396.
    /// </summary>
    internal static unsafe Mix.Tool.Win32.Graphics.WAVE_DIR Material_GetWaveDir(Mix.Tool.Win32.Graphics.Material* material) {
        return (Mix.Tool.Win32.Graphics.WAVE_DIR)(*((int*)material + 97));
    }
    /// <summary>
    /// Wave velocity, offset, gap and ratio sit at offsets 400, 404, 408 and 416. Their setters do
    /// not notify the slot.
    /// </summary>
    internal static unsafe float Material_GetWaveVelocity(Mix.Tool.Win32.Graphics.Material* material) {
        return *(float*)((byte*)material + 400);
    }
    internal static unsafe void Material_SetWaveVelocity(Mix.Tool.Win32.Graphics.Material* material, float vel) {
        *(float*)((byte*)material + 400) = vel;
    }
    internal static unsafe float Material_GetWaveOffset(Mix.Tool.Win32.Graphics.Material* material) {
        return *(float*)((byte*)material + 404);
    }
    internal static unsafe void Material_SetWaveOffset(Mix.Tool.Win32.Graphics.Material* material, float offset) {
        *(float*)((byte*)material + 404) = offset;
    }
    internal static unsafe float Material_GetWaveGap(Mix.Tool.Win32.Graphics.Material* material) {
        return *(float*)((byte*)material + 408);
    }
    internal static unsafe void Material_SetWaveGap(Mix.Tool.Win32.Graphics.Material* material, float gap) {
        *(float*)((byte*)material + 408) = gap;
    }
    /// <summary>
    /// The wave on/off byte is at offset 412. Material_UpdateShaderFlags tests it for exactly 1,
    /// while this getter treats any non-zero byte as true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool Material_GetWaveState(Mix.Tool.Win32.Graphics.Material* material) {
        return *((byte*)material + 412) != 0;
    }
    /// <summary>
    /// Unlike the other state and type setters, this one stores and notifies even when the value is
    /// unchanged, provided the auto-update byte is 1 and a slot is set.
    /// </summary>
    internal static unsafe void Material_SetWaveState(Mix.Tool.Win32.Graphics.Material* material, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool state) {
        *((bool*)material + 412) = state;
        if (*((byte*)material + 8) == 1) {
            Mix.Tool.Win32.Graphics.MaterialSlot* slot = (Mix.Tool.Win32.Graphics.MaterialSlot*)(*((int*)material + 1));
            if (slot != null) {
                dup(slot, material, true);
            }
        }
    }
    internal static unsafe float Material_GetWaveRatio(Mix.Tool.Win32.Graphics.Material* material) {
        return *(float*)((byte*)material + 416);
    }
    internal static unsafe void Material_SetWaveRatio(Mix.Tool.Win32.Graphics.Material* material, float ratio) {
        *(float*)((byte*)material + 416) = ratio;
    }
    /// <summary>
    /// x is the bump scale, y the int bump sample converted to float (a sample of 4 becomes 4.0), z
    /// the float at offset 292, and w the wave offset at 404.
    /// </summary>
    internal static unsafe D3DXVECTOR4* Material_GetBumpParams(Mix.Tool.Win32.Graphics.Material* material, D3DXVECTOR4* result) {
        float offset, ratio;
        float scale = *(float*)((byte*)material + 376);
        ratio = *(float*)((byte*)material + 292);
        offset = *(float*)((byte*)material + 404);
        *(float*)result = scale;
        *((float*)result + 1) = *((int*)material + 95);
        *((float*)result + 2) = ratio;
        *((float*)result + 3) = offset;
        return result;
    }
    /// <summary>
    /// x and y come from the floats at offsets 424 and 428, z is the wave gap and w the wave ratio.
    /// </summary>
    internal static unsafe D3DXVECTOR4* Material_GetWaveParams(Mix.Tool.Win32.Graphics.Material* material, D3DXVECTOR4* result) {
        float ratio, gap, second;
        float first = *(float*)((byte*)material + 424);
        second = *(float*)((byte*)material + 428);
        gap = *(float*)((byte*)material + 408);
        ratio = *(float*)((byte*)material + 416);
        *(float*)result = first;
        *((float*)result + 1) = second;
        *((float*)result + 2) = gap;
        *((float*)result + 3) = ratio;
        return result;
    }
    /// <summary>
    /// The byte at offset 8 is the auto-update switch. Setters and loaders notify the slot only
    /// when it is exactly 1, while this getter treats any non-zero byte as true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool Material_GetAutoUpdate(Mix.Tool.Win32.Graphics.Material* material) {
        return *((byte*)material + 8) != 0;
    }
    /// <summary>
    /// Changing the switch does not call dup itself; Material_Update is the explicit path that
    /// does.
    /// </summary>
    internal static unsafe void Material_SetAutoUpdate(Mix.Tool.Win32.Graphics.Material* material, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool state) {
        *((bool*)material + 8) = state;
    }
    /// <summary>
    /// Calls dup regardless of the auto-update byte, passing the caller's notify flag instead of
    /// the fixed true used elsewhere. Nothing happens if the material has no slot.
    /// </summary>
    internal static unsafe void Material_Update(Mix.Tool.Win32.Graphics.Material* material, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bNotifyDrawObject) {
        Mix.Tool.Win32.Graphics.MaterialSlot* slot = (Mix.Tool.Win32.Graphics.MaterialSlot*)(*((int*)material + 1));
        if (slot != null) {
            dup(slot, material, bNotifyDrawObject);
        }
    }
    /// <summary>
    /// The default flag is the byte at offset 16 and the active flag the byte at offset 17; any
    /// non-zero byte counts as true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool Material_IsDefault(Mix.Tool.Win32.Graphics.Material* material) {
        return *((byte*)material + 16) != 0;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool Material_IsActive(Mix.Tool.Win32.Graphics.Material* material) {
        return *((byte*)material + 17) != 0;
    }
    /// <summary>
    /// Activation goes through the slot, so the slot's active pointer and both materials' active
    /// bytes change together. A material with no slot is left unchanged.
    /// </summary>
    internal static unsafe void Material_Activate(Mix.Tool.Win32.Graphics.Material* material) {
        Mix.Tool.Win32.Graphics.MaterialSlot* slot = (Mix.Tool.Win32.Graphics.MaterialSlot*)(*((int*)material + 1));
        if (slot != null) {
            MaterialSlot_SetActiveMaterial(slot, material);
        }
    }
    /// <summary>
    /// Returns a fixed type tag without reading the material.
    /// </summary>
    internal static unsafe Mix.Tool.Win32.Object.TYPE Material_GetType(Mix.Tool.Win32.Graphics.Material* material) {
        return Mix.Tool.Win32.Object.TYPE.GRAPHICS_MATERIAL;
    }
    /// <summary>
    /// Writes only the byte at offset 17. MaterialSlot_SetActiveMaterial is what keeps the slot's
    /// pointer in step with it.
    /// </summary>
    internal static unsafe void Material_SetActive(Mix.Tool.Win32.Graphics.Material* material, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bActive) {
        *((bool*)material + 17) = bActive;
    }
    /// <summary>
    /// Builds a shader bit mask from the caller's flags, the material's state and the manager's
    /// effect package flags, then passes it to dts with the int at index 3 (byte 12). Bits are only
    /// ever added, so every bit set in flags survives. Does nothing when there is no manager
    /// instance.
    /// </summary>
    internal static unsafe void Material_UpdateShaderFlags(Mix.Tool.Win32.Graphics.Material* material, uint flags) {
        uint shaderFlags;
        int kind;
        uint managerFlags;
        int specularType, reflectType;
        uint highQuality;
        Mix.Tool.Win32.Graphics.Manager* manager = Manager_GetInstance();
        if (manager != null) {
            managerFlags = Manager_GetEffectPackageProcessFlags(manager);
            shaderFlags = flags;
            // The int at index 23 (byte offset 92) selects which rules apply. Kind 2 skips most
            // state-driven bits. Kind 1 skips the texture-presence bits for diffuse, specular and
            // emissive, but gains its own block further down.
            kind = *((int*)material + 23);
            if (kind != 2) {
                // Testing a bit before OR-ing it in gives the same result as a plain OR; the same
                // holds for every check below.
                if ((flags & 32u) == 0u) {
                    shaderFlags = flags | 32u;
                }
                if (*((byte*)material + 112) == 1 && (shaderFlags & 64u) == 0u) {
                    shaderFlags = shaderFlags | 64u;
                }
            }
            // Bit 4 of the manager flags gates the 256 bit here and the 8388608 bit in the kind 1
            // block.
            highQuality = managerFlags & 4u;
            if (highQuality != 0u && kind != 1 && *((byte*)material + 120) == 1 && (shaderFlags & 256u) == 0u) {
                shaderFlags = shaderFlags | 256u;
            }
            if (kind != 2) {
                if (*((int*)material + 35) == 1 && (shaderFlags & 512u) == 0u) {
                    shaderFlags = shaderFlags | 512u;
                }
                if (*((byte*)material + 188) == 1 && (shaderFlags & 2048u) == 0u) {
                    shaderFlags = shaderFlags | 2048u;
                }
                if (*((byte*)material + 196) == 1 && (shaderFlags & 4096u) == 0u) {
                    shaderFlags = shaderFlags | 4096u;
                }
            }
            // A loaded diffuse texture adds 1024. For example flags 0, kind 0, only a diffuse
            // texture loaded and every other tested byte and manager bit zero gives 32 | 1024 =
            // 1056.
            if (kind != 1 && *((int*)material + 46) != 0 && (shaderFlags & 1024u) == 0u) {
                shaderFlags = shaderFlags | 1024u;
            }
            if (kind != 2) {
                // Specular type 0 skips this whole block, so no specular texture or reflect bits
                // are set even if a specular texture is loaded. Types outside 0 to 3 add no type
                // bit but still reach the texture and reflect tests.
                specularType = *((int*)material + 52);
                if (specularType != 0) {
                    if (specularType == 1) {
                        if ((shaderFlags & 8192u) == 0u) {
                            shaderFlags = shaderFlags | 8192u;
                        }
                    } else if (specularType == 2) {
                        if ((shaderFlags & 16384u) == 0u) {
                            shaderFlags = shaderFlags | 16384u;
                        }
                    } else if (specularType == 3 && (shaderFlags & 32768u) == 0u) {
                        shaderFlags = shaderFlags | 32768u;
                    }
                    if (kind != 1 && *((int*)material + 67) != 0 && (shaderFlags & 65536u) == 0u) {
                        shaderFlags = shaderFlags | 65536u;
                    }
                    // Reflect type 1 adds 131072, type 2 adds 131072 and 262144, and any other
                    // value adds nothing.
                    reflectType = *((int*)material + 68);
                    if (reflectType != 1) {
                        if (reflectType == 2) {
                            if ((shaderFlags & 131072u) == 0u) {
                                shaderFlags = shaderFlags | 131072u;
                            }
                            if ((shaderFlags & 262144u) == 0u) {
                                shaderFlags = shaderFlags | 262144u;
                            }
                        }
                    } else if ((shaderFlags & 131072u) == 0u) {
                        shaderFlags = shaderFlags | 131072u;
                    }
                }
            }
            if (kind != 1 && *((int*)material + 85) != 0 && (shaderFlags & 524288u) == 0u) {
                shaderFlags = shaderFlags | 524288u;
            }
            // The bump texture bit requires only that the kind is not 2. A bump type of 1
            // additionally adds 2097152.
            if (kind != 2 && *((int*)material + 92) != 0) {
                if ((shaderFlags & 1048576u) == 0u) {
                    shaderFlags = shaderFlags | 1048576u;
                }
                if (*((int*)material + 93) == 1 && (shaderFlags & 2097152u) == 0u) {
                    shaderFlags = shaderFlags | 2097152u;
                }
            }
            // Kind 1 always gets 4194304. With a bump texture loaded, wave type 1 plus manager bit
            // 4 and byte 120 adds 8388608, and the wave state byte adds 33554432.
            if (kind == 1) {
                if ((shaderFlags & 4194304u) == 0u) {
                    shaderFlags = shaderFlags | 4194304u;
                }
                if (*((int*)material + 92) != 0) {
                    if (highQuality != 0u && *((byte*)material + 120) == 1 && *((int*)material + 96) == 1 && (shaderFlags & 8388608u) == 0u) {
                        shaderFlags = shaderFlags | 8388608u;
                    }
                    if (*((byte*)material + 412) == 1 && (shaderFlags & 33554432u) == 0u) {
                        shaderFlags = shaderFlags | 33554432u;
                    }
                }
            }
            // This check on bytes 120 and 129 applies to every kind.
            if (*((byte*)material + 120) == 1 && *((byte*)material + 129) == 1 && (shaderFlags & 16777216u) == 0u) {
                shaderFlags = shaderFlags | 16777216u;
            }
            // Manager bits 1, 2, 64 and 256 map to mask bits 2^29, 2^30, 2^28 and 2^31. Manager
            // bit 2 also allows the 128 bit for materials of a kind other than 2 whose byte 440 is
            // 1.
            if ((managerFlags & 1u) != 0u && (shaderFlags & 536870912u) == 0u) {
                shaderFlags = shaderFlags | 536870912u;
            }
            if ((managerFlags & 2u) != 0u) {
                if ((shaderFlags & 1073741824u) == 0u) {
                    shaderFlags = shaderFlags | 1073741824u;
                }
                if (kind != 2 && *((byte*)material + 440) == 1 && (shaderFlags & 128u) == 0u) {
                    shaderFlags = shaderFlags | 128u;
                }
            }
            if ((managerFlags & 64u) != 0u && (shaderFlags & 268435456u) == 0u) {
                shaderFlags = shaderFlags | 268435456u;
            }
            if ((managerFlags & 256u) != 0u && (shaderFlags & 2147483648u) == 0u) {
                shaderFlags = shaderFlags | 2147483648u;
            }
            // The int at index 3 is passed as a value, not dereferenced.
            dts(*((int*)material + 3), shaderFlags);
        }
    }
    /// <summary>
    /// Releases the two vertex handles at byte offsets 4 and 8 through daq, skipping zeros, then
    /// the handle at offset 12 through dar. Nothing is released when there is no manager instance,
    /// and the fields are not zeroed afterwards.
    /// </summary>
    internal static unsafe void MaterialShader_Dispose(Mix.Tool.Win32.Graphics.MaterialShader* shader) {
        uint count;
        Mix.Tool.Win32.Graphics.MaterialShader* entry;
        Mix.Tool.Win32.Graphics.Manager* manager = Manager_GetInstance();
        if (manager != null) {
            // entry is stepped as a byte address. The loop count of 2 matches the two vertex
            // handle slots read by MaterialShader_GetVertexHandle.
            entry = (Mix.Tool.Win32.Graphics.MaterialShader*)((byte*)shader + 4);
            count = 2u;
            uint handle;
            do {
                uint vertexHandle = (uint)(*((int*)entry));
                if (vertexHandle != 0u) {
                    daq(manager, vertexHandle);
                }
                entry = (Mix.Tool.Win32.Graphics.MaterialShader*)((byte*)entry + 4);
                count = count - 1u;
            } while (count > 0u);
            handle = (uint)(*((int*)shader + 3));
            if (handle != 0u) {
                dar(manager, handle);
            }
        }
    }
    /// <summary>
    /// Handle slots follow the vertex type: type 0 reads byte 4 and type 1 byte 8. The enum value
    /// is used directly as an index.
    /// </summary>
    internal static unsafe uint MaterialShader_GetVertexHandle(Mix.Tool.Win32.Graphics.MaterialShader* shader, Mix.Tool.Win32.Graphics.VERTEX_TYPE type) {
        return (uint)(*((int*)((nint)(int)type * 4 + (byte*)shader) + 1));
    }
    internal static unsafe uint MaterialShader_GetHandle(Mix.Tool.Win32.Graphics.MaterialShader* shader) {
        return (uint)(*((int*)shader + 3));
    }
    /// <summary>
    /// Vertex layouts start at int index 4, so type 0 reads byte 16 and type 1 byte 20.
    /// </summary>
    internal static unsafe Mix.Tool.Win32.Graphics.VertexLayout* MaterialShader_GetVertexLayout(Mix.Tool.Win32.Graphics.MaterialShader* shader, Mix.Tool.Win32.Graphics.VERTEX_TYPE vertexType) {
        return (Mix.Tool.Win32.Graphics.VertexLayout*)(*((int*)((nint)(int)vertexType * 4 + (byte*)shader) + 4));
    }
    /// <summary>
    /// Vertex shaders form a table indexed by type times 2 plus mapping, starting at int index 6.
    /// For example type 1 with mapping 1 reads index 9, which is byte 36.
    /// </summary>
    internal static unsafe Mix.Tool.Win32.Graphics.VertexShader* MaterialShader_GetVertexShader(Mix.Tool.Win32.Graphics.MaterialShader* shader, Mix.Tool.Win32.Graphics.VERTEX_TYPE vertexType, Mix.Tool.Win32.Graphics.MAPPING_TYPE mappingType) {
        return (Mix.Tool.Win32.Graphics.VertexShader*)(*((int*)((nint)(((int)vertexType * 2 + (int)mappingType + 6) * 4) + (byte*)shader)));
    }
    /// <summary>
    /// Pixel shaders start at int index 10, one per mapping type.
    /// </summary>
    internal static unsafe Mix.Tool.Win32.Graphics.PixelShader* MaterialShader_GetPixelShader(Mix.Tool.Win32.Graphics.MaterialShader* shader, Mix.Tool.Win32.Graphics.MAPPING_TYPE mappingType) {
        return (Mix.Tool.Win32.Graphics.PixelShader*)(*((int*)((nint)(int)mappingType * 4 + (byte*)shader) + 10));
    }
    /// <summary>
    /// Simple vertex shaders start at int index 12, one per vertex type; the single simple pixel
    /// shader is at index 14.
    /// </summary>
    internal static unsafe Mix.Tool.Win32.Graphics.VertexShader* MaterialShader_GetSimpleVertexShader(Mix.Tool.Win32.Graphics.MaterialShader* shader, Mix.Tool.Win32.Graphics.VERTEX_TYPE vertexType) {
        return (Mix.Tool.Win32.Graphics.VertexShader*)(*((int*)((nint)(int)vertexType * 4 + (byte*)shader) + 12));
    }
    internal static unsafe Mix.Tool.Win32.Graphics.PixelShader* MaterialShader_GetSimplePixelShader(Mix.Tool.Win32.Graphics.MaterialShader* shader) {
        return (Mix.Tool.Win32.Graphics.PixelShader*)(*((int*)shader + 14));
    }
    internal static unsafe Mix.Tool.Win32.Object.TYPE MaterialShader_GetType(Mix.Tool.Win32.Graphics.MaterialShader* shader) {
        return Mix.Tool.Win32.Object.TYPE.GRAPHICS_MATERIAL_SHADER;
    }
    /// <summary>
    /// Zeroes the owner field at offset 4, which makes MaterialSlot_SetName do nothing from then
    /// on.
    /// </summary>
    internal static unsafe void MaterialSlot_ClearOwner(Mix.Tool.Win32.Graphics.MaterialSlot* slot) {
        *((int*)slot + 1) = 0;
    }
    /// <summary>
    /// Renames through cop only when the slot has an owner and the name is non-null and non-empty.
    /// The name block at offset 36 is passed along.
    /// </summary>
    internal static unsafe void MaterialSlot_SetName(Mix.Tool.Win32.Graphics.MaterialSlot* slot, char* pName) {
        char* end;
        uint owner = (uint)(*((int*)slot + 1));
        if (owner != 0u && pName != null) {
            end = pName;
            // Walks 16-bit characters up to the zero terminator. The byte distance from start to
            // end is twice the character count; for example "ab" gives 4.
            if (*(short*)pName != 0) {
                do {
                    end = (char*)((byte*)end + 2);
                } while (*(short*)end != 0);
            }
            // Masking with -2 clears the low bit, so only a zero-length name gives 0 and skips the
            // call.
            if (((byte*)end - (byte*)pName & -2) != 0) {
                cop(owner, slot, pName, (std.bb*)((byte*)slot + 36));
            }
        }
    }
    /// <summary>
    /// The default material is the int at index 18 (byte 72) and the active material the int at
    /// index 19 (byte 76).
    /// </summary>
    internal static unsafe Mix.Tool.Win32.Graphics.Material* MaterialSlot_GetDefaultMaterial(Mix.Tool.Win32.Graphics.MaterialSlot* slot) {
        return (Mix.Tool.Win32.Graphics.Material*)(*((int*)slot + 18));
    }
    internal static unsafe Mix.Tool.Win32.Graphics.Material* MaterialSlot_GetActiveMaterial(Mix.Tool.Win32.Graphics.MaterialSlot* slot) {
        return (Mix.Tool.Win32.Graphics.Material*)(*((int*)slot + 19));
    }
    /// <summary>
    /// The material list is bounded by two addresses at int indices 15 and 16. Their byte
    /// difference, shifted right by 2, counts 4-byte entries; a start of 0x1000 and an end of
    /// 0x100C give 3. The shift is applied to the signed int before the cast to uint.
    /// </summary>
    internal static unsafe uint MaterialSlot_GetMaterialCount(Mix.Tool.Win32.Graphics.MaterialSlot* slot) {
        return (uint)(*((int*)slot + 15 + 1) - *((int*)slot + 15) >> 2);
    }
    internal static unsafe Mix.Tool.Win32.Object.TYPE MaterialSlot_GetType(Mix.Tool.Win32.Graphics.MaterialSlot* slot) {
        return Mix.Tool.Win32.Object.TYPE.GRAPHICS_MATERIAL_SLOT;
    }
    /// <summary>
    /// Does nothing when the material is already active. Otherwise it clears the old material's
    /// active byte, stores the new pointer, then sets the new material's active byte.
    /// </summary>
    internal static unsafe void MaterialSlot_SetActiveMaterial(Mix.Tool.Win32.Graphics.MaterialSlot* slot, Mix.Tool.Win32.Graphics.Material* pMaterial) {
        Mix.Tool.Win32.Graphics.Material* current = (Mix.Tool.Win32.Graphics.Material*)(*((int*)slot + 19));
        if (current != pMaterial) {
            Material_SetActive(current, false);
            *((int*)slot + 19) = (int)pMaterial;
            Material_SetActive(pMaterial, true);
        }
    }
    /// <summary>
    /// Delegates to MaterialVector_Tidy with the same container.
    /// </summary>
    internal static unsafe void Container_Destroy(std.re* container) {
        MaterialVector_Tidy(container);
    }
}
