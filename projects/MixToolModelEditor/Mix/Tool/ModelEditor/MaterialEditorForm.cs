/*
 * Binds one material to a docked tabbed editor and writes every control edit straight back into
 * that material. Assigning Source caches the slot and material, then UpdateControls copies the
 * material's values into the controls and enables only the rows that the current shader, lighting,
 * specular, reflection and bump settings use. Each change handler first checks that a material is
 * loaded, sets one property, and, where that property gates other rows, re-runs the matching
 * Update…Controls method. Paired NumericUpDown and TrackBar controls are kept in step by NUDtoTB
 * and TBtoNUD, and the NumericUpDown value is always the one stored in the material. manager
 * supplies the effect package flags that decide whether the shadow and refraction rows can be
 * used.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mix.Tool.Graphics;
using Mix.Tool.ModelEditor.Utility;
using MEP = Mix.Tool.ModelEditor.Properties;

namespace Mix.Tool.ModelEditor
{
    /// <summary>
    /// マテリアル エディタ
    /// </summary>
    public partial class MaterialEditorForm : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        #region Private Field -------------------------------------------------

        /// <summary>
        /// Read only for manager.EffectPackage.ProcessFlags, which gates the shadow rows in
        /// UpdateControls and the refraction row in UpdateBumpControls.
        /// </summary>
        private Manager manager;

        /// <summary>
        /// The source, slot and material are set together by the Source setter; the slot is used
        /// only for its Name in the window title.
        /// </summary>
        private MaterialEditorSource src;
        private MaterialSlot materialSlot;
        /// <summary>
        /// Null means nothing is being edited: every handler returns early on null, so control
        /// events raised during construction or clearing change nothing.
        /// </summary>
        private Material material;

        #endregion

        #region Public Property -----------------------------------------------

        /// <summary>
        /// 対象ソース一式
        /// </summary>
        public MaterialEditorSource Source
        {
            get { return src; }
            set
            {
                // The slot and material are cached before UpdateControls runs, because
                // UpdateControls and every handler read these fields rather than src.
                src = value;
                if (src != null)
                {
                    materialSlot = src.MaterialSlot;
                    material = src.Material;

                    // Fills all controls from the new material and enables the tab control again.
                    UpdateControls(true);
                }
                else
                {
                    materialSlot = null;
                    material = null;

                    // With material null, UpdateControls goes straight to disabling the form's
                    // top-level controls.
                    UpdateControls(false);
                }
            }
        }

        #endregion

        #region Constructor and Destructor ------------------------------------

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MaterialEditorForm(Manager _manager)
            : base()
        {
            // Must run first: every control field used below is created here, and its change
            // handlers are wired here too.
            InitializeComponent();

            this.manager = _manager;

            this.tabCtrl.SetExMode();

            // Each combo box is bound to an array of ComboBoxItem pairs, and SelectedValue then
            // returns the enum value named by ValueMember. The handlers cast SelectedValue
            // straight to that enum, so each array must hold only the enum type its handler
            // expects.
            ComboBoxItem<ShaderTypes>[] items1 =
             {
                 new ComboBoxItem<ShaderTypes>(MEP.Resources.JP_DEFAULT, ShaderTypes.Normal),
                 new ComboBoxItem<ShaderTypes>(MEP.Resources.JP_WATER, ShaderTypes.Water),
                 new ComboBoxItem<ShaderTypes>(MEP.Resources.JP_SHADELESS, ShaderTypes.Shadeless),
             };
            // Binding a data source can select the first item and raise SelectedValueChanged;
            // material is still null here, so the handler changes nothing.
            this.cbShader.DataSource = items1;
            this.cbShader.DisplayMember = "Text";
            this.cbShader.ValueMember = "Value";

            ComboBoxItem<BlendModes>[] items2 =
            {
                new ComboBoxItem<BlendModes>(MEP.Resources.JP_COPY, BlendModes.Copy),
                new ComboBoxItem<BlendModes>(MEP.Resources.JP_NORMAL, BlendModes.Normal),
                new ComboBoxItem<BlendModes>(MEP.Resources.JP_ADD, BlendModes.Add),
                new ComboBoxItem<BlendModes>(MEP.Resources.JP_SUB, BlendModes.Sub),
                new ComboBoxItem<BlendModes>(MEP.Resources.JP_MUL, BlendModes.Mul),
                new ComboBoxItem<BlendModes>(MEP.Resources.JP_SCREEN, BlendModes.Screen),
            };
            this.cbBlendMode.DataSource = items2;
            this.cbBlendMode.DisplayMember = "Text";
            this.cbBlendMode.ValueMember = "Value";

            ComboBoxItem<TransparencyMethods>[] items3 =
            {
                new ComboBoxItem<TransparencyMethods>(MEP.Resources.JP_DRAW_LUMP, TransparencyMethods.Lump),
                new ComboBoxItem<TransparencyMethods>(MEP.Resources.JP_DRAW_POLYGON, TransparencyMethods.Individual),
            };
            this.cbTransparencyMethod.DataSource = items3;
            this.cbTransparencyMethod.DisplayMember = "Text";
            this.cbTransparencyMethod.ValueMember = "Value";

            ComboBoxItem<TextureFilterTypes>[] items4 =
            {
                new ComboBoxItem<TextureFilterTypes>(MEP.Resources.JP_POINT, TextureFilterTypes.Point),
                new ComboBoxItem<TextureFilterTypes>(MEP.Resources.JP_LINEAR, TextureFilterTypes.Linear),
                new ComboBoxItem<TextureFilterTypes>(MEP.Resources.JP_ANISOTROPIC, TextureFilterTypes.Anisotropic),
            };
            this.cbTexMappingFiltering.DataSource = items4;
            this.cbTexMappingFiltering.DisplayMember = "Text";
            this.cbTexMappingFiltering.ValueMember = "Value";

            ComboBoxItem<TextureAddressTypes>[] items5 =
            {
                new ComboBoxItem<TextureAddressTypes>(MEP.Resources.JP_WRAP, TextureAddressTypes.Wrap),
                new ComboBoxItem<TextureAddressTypes>(MEP.Resources.JP_CLAMP, TextureAddressTypes.Clamp),
            };
            this.cbTexMappingAddressing.DataSource = items5;
            this.cbTexMappingAddressing.DisplayMember = "Text";
            this.cbTexMappingAddressing.ValueMember = "Value";

            ComboBoxItem<DiffuseTypes>[] items6 =
            {
                new ComboBoxItem<DiffuseTypes>(MEP.Resources.JP_LAMBERT, DiffuseTypes.Lambert),
                new ComboBoxItem<DiffuseTypes>(MEP.Resources.JP_HALF_LAMBERT, DiffuseTypes.HalfLambert),
            };
            this.cbDiffuseType.DataSource = items6;
            this.cbDiffuseType.DisplayMember = "Text";
            this.cbDiffuseType.ValueMember = "Value";

            ComboBoxItem<SpecularTypes>[] items7 =
            {
                new ComboBoxItem<SpecularTypes>(MEP.Resources.JP_NONE, SpecularTypes.None),
                new ComboBoxItem<SpecularTypes>(MEP.Resources.JP_PHONG, SpecularTypes.Phong),
                new ComboBoxItem<SpecularTypes>(MEP.Resources.JP_BLINN_PHONG, SpecularTypes.BlinnPhong),
                new ComboBoxItem<SpecularTypes>(MEP.Resources.JP_COOK_TORRANCE, SpecularTypes.CookTorrance),
            };
            this.cbSpecularType.DataSource = items7;
            this.cbSpecularType.DisplayMember = "Text";
            this.cbSpecularType.ValueMember = "Value";

            ComboBoxItem<ReflectTypes>[] items8 =
            {
                new ComboBoxItem<ReflectTypes>(MEP.Resources.JP_NONE, ReflectTypes.None),
                new ComboBoxItem<ReflectTypes>(MEP.Resources.JP_NORMAL, ReflectTypes.Normal),
                new ComboBoxItem<ReflectTypes>(MEP.Resources.JP_FRESNEL, ReflectTypes.Fresnel),
            };
            this.cbReflectType.DataSource = items8;
            this.cbReflectType.DisplayMember = "Text";
            this.cbReflectType.ValueMember = "Value";

            ComboBoxItem<WaveTypes>[] items9 =
            {
                new ComboBoxItem<WaveTypes>(MEP.Resources.JP_NORMAL, WaveTypes.Normal),
                new ComboBoxItem<WaveTypes>(MEP.Resources.JP_REFRACTION, WaveTypes.Refract),
            };
            this.cbBumpWaveType.DataSource = items9;
            this.cbBumpWaveType.DisplayMember = "Text";
            this.cbBumpWaveType.ValueMember = "Value";

            // The display order does not follow the enum names: the up entry maps to NegativeV,
            // down to PositiveV, left to NegativeU and right to PositiveU.
            ComboBoxItem<WaveDirs>[] items10 =
            {
                new ComboBoxItem<WaveDirs>(MEP.Resources.JP_UV_UP, WaveDirs.NegativeV),
                new ComboBoxItem<WaveDirs>(MEP.Resources.JP_UV_DOWN, WaveDirs.PositiveV),
                new ComboBoxItem<WaveDirs>(MEP.Resources.JP_UV_LEFT, WaveDirs.NegativeU),
                new ComboBoxItem<WaveDirs>(MEP.Resources.JP_UV_RIGHT, WaveDirs.PositiveU),
            };
            this.cbBumpWaveDir.DataSource = items10;
            this.cbBumpWaveDir.DisplayMember = "Text";
            this.cbBumpWaveDir.ValueMember = "Value";

            // Starts with the editor disabled until a Source is assigned.
            UpdateControls(false);
        }

        #endregion

        #region Event Method - Control Changing -------------------------------

        /// <summary>
        /// シェーダーコンボ 変更
        /// </summary>
        private void cbShader_SelectedValueChanged(object sender, EventArgs e)
        {
            if (material != null)
            {
                // The shader type gates rows on every tab, so the whole form is refreshed and not
                // only this combo box. Setting cbShader.SelectedValue inside UpdateControls to the
                // value it already holds raises no further change event.
                material.ShaderType = (ShaderTypes)this.cbShader.SelectedValue;
                UpdateControls(true);
            }
        }

        /// <summary>
        /// アンビエントカラーカラーピッカー 変更
        /// </summary>
        private void cpAmbientColor_ChangedEditColor(object sender, EventArgs e)
        {
            // ColorPicker.EditColor is wrapped in a Vector; the reverse path in UpdateControls
            // uses Vector.ToColor.
            if (material != null) material.AmbientColor = new Mix.Tool.Math.Vector(this.cpAmbientColor.EditColor);
        }

        /// <summary>
        /// 両面ライティング チェック変更
        /// </summary>
        private void cbBothLighting_CheckedChanged(object sender, EventArgs e)
        {
            if (material == null) return;

            material.BothLighting = cbBothLighting.Checked;
        }

        /// <summary>
        /// ブレンド コンボ 変更
        /// </summary>
        private void cbBlendMode_SelectedValueChanged(object sender, EventArgs e)
        {
            if (material != null) material.BlendMode = (BlendModes)this.cbBlendMode.SelectedValue;
        }

        /// <summary>
        /// 半透明 チェック 変更
        /// </summary>
        private void cbTransparency_CheckedChanged(object sender, EventArgs e)
        {
            if (material == null) return;

            // The transparency flag gates the method, depth-write and soft-edge rows, and
            // UpdateBumpControls reads it for the refraction-intensity row. For that reason the
            // dependent tabs are refreshed as well.
            material.TransparencyEnabled = cbTransparency.Checked;

            // The Update…Controls calls also copy material values back into their controls, which
            // can raise those controls' change handlers. Each handler writes back the value it was
            // just given.
            UpdateTransparencyControls();
            UpdateDiffuseControls();
            UpdateSpecularControls();
            UpdateBumpControls();
        }

        /// <summary>
        /// 透明化方式 コンボ 変更
        /// </summary>
        private void cbTransparencyMethod_SelectedValueChanged(object sender, EventArgs e)
        {
            if (material != null) material.TransparencyMethod = (TransparencyMethods)this.cbTransparencyMethod.SelectedValue;
        }

        /// <summary>
        /// 深度を書き込む チェック 変更
        /// </summary>
        private void cbZWrite_CheckedChanged(object sender, EventArgs e)
        {
            if (material != null) material.ZWrite = cbZWrite.Checked;
        }

        /// <summary>
        /// ソフトエッジ チェック 変更
        /// </summary>
        private void cbSoftEdge_CheckedChanged(object sender, EventArgs e)
        {
            if (material == null) return;

            // The soft-edge thickness field is enabled only when transparency and this check box
            // are both on, so UpdateTransparencyControls has to re-run.
            material.SoftEdgeEnabled = cbSoftEdge.Checked;

            UpdateTransparencyControls();
        }

        /// <summary>
        /// 太さ ニューメリック 変更
        /// </summary>
        private void nudSoftEdge_ValueChanged(object sender, EventArgs e)
        {
            // NumericUpDown holds a decimal, and the material stores a float; the value goes
            // through double on the way. The same conversion is used for every plain numeric field
            // below.
            if (material != null) material.SoftEdgeTickness = (float)Convert.ToDouble(nudSoftEdge.Value);
        }

        /// <summary>
        /// 背面カリング チェック 変更
        /// </summary>
        private void cbBackculling_CheckedChanged(object sender, EventArgs e)
        {
            if (material != null) material.Backculling = cbBackculling.Checked;
        }

        /// <summary>
        /// フィルタリング コンボ 変更
        /// </summary>
        private void cbTexMappingFiltering_SelectedValueChanged(object sender, EventArgs e)
        {
            if (material != null) material.TextureMapping.FilterType = (TextureFilterTypes)this.cbTexMappingFiltering.SelectedValue;
        }

        /// <summary>
        /// アドレッシング コンボ 変更
        /// </summary>
        private void cbTexMappingAddressing_SelectedValueChanged(object sender, EventArgs e)
        {
            if (material != null) material.TextureMapping.AddressType = (TextureAddressTypes)this.cbTexMappingAddressing.SelectedValue;
        }

        /// <summary>
        /// レシーブ チェック 変更
        /// </summary>
        private void cbShadowReceive_CheckedChanged(object sender, EventArgs e)
        {
            if (material != null) material.ShadowMapping.Receive = cbShadowReceive.Checked;
        }

        /// <summary>
        /// キャスト チェック 変更
        /// </summary>
        private void cbShadowCast_CheckedChanged(object sender, EventArgs e)
        {
            if (material != null) material.ShadowMapping.Cast = cbShadowCast.Checked;
        }

        /// <summary>
        /// ファイルパス テキスト 変更
        /// </summary>
        private void tbOutput_TextChanged(object sender, EventArgs e)
        {
            if (material != null) material.SaveFilePath = tbOutput.Text;
        }

        /// <summary>
        /// ファイルパス ファイル選択 ボタン クリック
        /// </summary>
        private void btOutput_Click(object sender, EventArgs e)
        {
            // The dialog is disposed by the using block whatever the user picks. Only OK writes
            // the chosen path into tbOutput, and tbOutput_TextChanged then stores it in
            // material.SaveFilePath.
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                if (tbOutput.Text.Length > 0)
                {
                    // GetDirectoryName throws on a path with invalid characters or an over-long
                    // path; the root of the text is then used as the fallback starting folder.
                    try
                    {
                        dlg.InitialDirectory = System.IO.Path.GetDirectoryName(tbOutput.Text);
                    }
                    catch
                    {
                        dlg.InitialDirectory = System.IO.Path.GetPathRoot(tbOutput.Text);
                    }

                    // The file name part of the current path is used as the suggested name, so a
                    // path such as C:\mtl\body.mtl opens in C:\mtl with body.mtl filled in.
                    dlg.FileName = System.IO.Path.GetFileName(tbOutput.Text);
                }
                else
                {
                    dlg.InitialDirectory = "";
                    // With no path yet, the suggested name is the material's name followed by the
                    // material file extension resource.
                    dlg.FileName = material.Name + MEP.Resources.FILE_EXT_MTL;
                }

                dlg.Filter = MEP.Resources.FILE_FILTER_MTL;
                dlg.FilterIndex = 1;


                // Any other dialog result leaves the path unchanged.
                if (dlg.ShowDialog() == DialogResult.OK) tbOutput.Text = dlg.FileName;
            }
        }

        /// <summary>
        /// ディフューズ タイプ コンボ 変更
        /// </summary>
        private void cbDiffuseType_SelectedValueChanged(object sender, EventArgs e)
        {
            if (material != null) material.Diffuse.Type = (DiffuseTypes)this.cbDiffuseType.SelectedValue;
        }

        /// <summary>
        /// ディフューズ カラー ピッカー 変更
        /// </summary>
        private void cpDiffuseColor_ChangedEditColor(object sender, EventArgs e)
        {
            if (material != null) material.Diffuse.Color = new Mix.Tool.Math.Vector(this.cpDiffuseColor.EditColor);
        }

        /// <summary>
        /// ディフューズ マップファイル名 テキスト 変更
        /// </summary>
        private void tbDiffuseTex_TextChanged(object sender, EventArgs e)
        {
            // Any text change reloads the texture. The box is read-only, so changes come from the
            // picker, the clear button or UpdateDiffuseControls, and the clear button passes the
            // empty string to LoadTexture.
            if (material != null) material.Diffuse.LoadTexture(tbDiffuseTex.Text);
        }

        /// <summary>
        /// ディフューズ マップファイル名 選択 ボタン クリック
        /// </summary>
        private void btDiffuseTex_Click(object sender, EventArgs e)
        {
            if (material == null) return;
            // The chosen file is written into the text box, and its TextChanged handler performs
            // the load.
            SelectTextureFile(tbDiffuseTex);
        }

        /// <summary>
        /// ディフューズ マップファイル名 クリア ボタン クリック
        /// </summary>
        private void btDiffuseTex_Clear_Click(object sender, EventArgs e)
        {
            // No material check is needed here: tbDiffuseTex_TextChanged does that check before
            // loading. The other clear buttons rely on the same path.
            this.tbDiffuseTex.Text = "";
        }

        /// <summary>
        /// フレネル チェック 変更
        /// </summary>
        private void cbDiffuseFresnel_CheckedChanged(object sender, EventArgs e)
        {
            // This handler is wired to Click, not CheckedChanged, so it runs only on user clicks.
            // The Checked assignment in UpdateDiffuseControls therefore does not call back into
            // it.
            if (material != null)
            {
                // The ratio field and its track bar are usable only while this flag is on and the
                // shader is lit, so the diffuse tab is refreshed.
                material.Diffuse.Fresnel = cbDiffuseFresnel.Checked;

                UpdateDiffuseControls();
            }
        }

        /// <summary>
        /// フレネル ニューメリック 変更
        /// </summary>
        private void nudDiffuseFresnel_ValueChanged(object sender, EventArgs e)
        {
            // NUDtoTB moves the track bar to match and returns the numeric value for the material.
            // With Maximum 100, a ratio of 0.35 puts the bar at 35.
            if (material != null) material.Diffuse.FresnelRatio = NUDtoTB(this.nudDiffuseFresnel, this.tbDiffuseFresnel);
        }

        /// <summary>
        /// フレネル トラックバー 変更
        /// </summary>
        private void tbDiffuseFresnel_ValueChanged(object sender, EventArgs e)
        {
            // The bar's value is converted into the numeric field. That field's ValueChanged
            // handler then stores it in the material, so track-bar handlers never write to the
            // material themselves.
            TBtoNUD(this.tbDiffuseFresnel, this.nudDiffuseFresnel);
        }

        /// <summary>
        /// リムライティング チェック 変更
        /// </summary>
        private void cbDiffuseRL_CheckedChanged(object sender, EventArgs e)
        {
            if (material != null)
            {
                // Unlike the Fresnel check box this one uses CheckedChanged, so the Checked
                // assignment in UpdateDiffuseControls can call back into it once. The value
                // written back is the same one just read, and the nested refresh finds the box
                // already checked the same way, so it raises no further event.
                material.Diffuse.RimLighting = cbDiffuseRL.Checked;

                UpdateDiffuseControls();
            }
        }

        /// <summary>
        /// リムライティング 硬さ ニューメリック 変更
        /// </summary>
        private void nudDiffuseRLHardness_ValueChanged(object sender, EventArgs e)
        {
            if (material != null) material.Diffuse.RimLightingHardness = (float)Convert.ToDouble(nudDiffuseRLHardness.Value);
        }

        /// <summary>
        /// リムライティング 強さ ニューメリック 変更
        /// </summary>
        private void nudDiffuseRLScale_ValueChanged(object sender, EventArgs e)
        {
            if (material != null) material.Diffuse.RimLightingScale = (float)Convert.ToDouble(nudDiffuseRLScale.Value);
        }

        /// <summary>
        /// スペキュラー タイプ コンボ 変更
        /// </summary>
        private void cbSpecularType_SelectedValueChanged(object sender, EventArgs e)
        {
            if (material != null)
            {
                // The specular type decides which specular rows and reflection rows are usable;
                // CookTorrance alone enables Fresnel and roughness.
                material.Specular.Type = (SpecularTypes)this.cbSpecularType.SelectedValue;

                UpdateSpecularControls();
            }
        }

        /// <summary>
        /// スペキュラー カラー ピッカー 変更
        /// </summary>
        private void cpSpecularColor_ChangedEditColor(object sender, EventArgs e)
        {
            if (material != null) material.Specular.Color = new Mix.Tool.Math.Vector(this.cpSpecularColor.EditColor);
        }

        /// <summary>
        /// スペキュラー マップファイル名 ボックス ファイル名 変更
        /// </summary>
        private void tbSpecularTex_TextChanged(object sender, EventArgs e)
        {
            if (material != null) material.Specular.LoadTexture(tbSpecularTex.Text);
        }

        /// <summary>
        /// スペキュラー マップファイル名 選択 ボタン クリック
        /// </summary>
        private void btSpecularTex_Click(object sender, EventArgs e)
        {
            if (material == null) return;
            SelectTextureFile(tbSpecularTex);
        }

        /// <summary>
        /// スペキュラー マップファイル名 クリア ボタン クリック
        /// </summary>
        private void btSpecularTex_Clear_Click(object sender, EventArgs e)
        {
            this.tbSpecularTex.Text = "";
        }

        /// <summary>
        /// スペキュラー 鋭さ ニューメリック 変更
        /// </summary>
        private void nudSpecularHardness_ValueChanged(object sender, EventArgs e)
        {
            if (material != null) material.Specular.Hardness = (float)Convert.ToDouble(this.nudSpecularHardness.Value);
        }

        /// <summary>
        /// スペキュラー 強さ ニューメリック 変更
        /// </summary>
        private void nudSpecularScale_ValueChanged(object sender, EventArgs e)
        {
            if (material != null) material.Specular.Scale = (float)Convert.ToDouble(this.nudSpecularScale.Value);
        }

        /// <summary>
        /// スペキュラー フレネル ニューメリック 変更
        /// </summary>
        private void nudSpecularFresnel_ValueChanged(object sender, EventArgs e)
        {
            // Both the numeric field and the bar run from 0.01 to 1.00, with bar range 1..100. A
            // field value of 0.01 maps to bar position 1, and bar position 1 maps back to 0.01.
            if (material != null) material.Specular.CookTorranceFresnel = NUDtoTB(this.nudSpecularFresnel, this.tbSpecularFresnel);
        }

        /// <summary>
        /// スペキュラー フレネル トラックバー 変更
        /// </summary>
        private void tbSpecularFresnel_ValueChanged(object sender, EventArgs e)
        {
            TBtoNUD(this.tbSpecularFresnel, this.nudSpecularFresnel);
        }

        /// <summary>
        /// スペキュラー 粗さ ニューメリック 変更
        /// </summary>
        private void nudSpecularRoughness_ValueChanged(object sender, EventArgs e)
        {
            if (material != null) material.Specular.CookTorranceRoughness = NUDtoTB(this.nudSpecularRoughness, this.tbSpecularRoughness);
        }

        /// <summary>
        /// スペキュラー 粗さ トラックバー 変更
        /// </summary>
        private void tbSpecularRoughness_ValueChanged(object sender, EventArgs e)
        {
            TBtoNUD(this.tbSpecularRoughness, this.nudSpecularRoughness);
        }

        /// <summary>
        /// スペキュラー 反射 タイプ コンボ 変更
        /// </summary>
        private void cbReflect_SelectedValueChanged(object sender, EventArgs e)
        {
            if (material != null)
            {
                // The reflection type gates the reflection rows here. It is also one of the
                // conditions in UpdateBumpControls for the wave rows, so both tabs are refreshed.
                material.Specular.ReflectType = (ReflectTypes)this.cbReflectType.SelectedValue;

                UpdateSpecularControls();
                UpdateBumpControls();
            }
        }

        /// <summary>
        /// スペキュラー 反射 スケール ニューメリック 変更
        /// </summary>
        private void nudReflectScale_ValueChanged(object sender, EventArgs e)
        {
            if (material != null) material.Specular.ReflectScale = (float)Convert.ToDouble(nudReflectScale.Value);
        }

        /// <summary>
        /// スペキュラー 反射 強度 ニューメリック 変更
        /// </summary>
        private void nudReflectIntensity_ValueChanged(object sender, EventArgs e)
        {
            if (material != null) material.Specular.ReflectIntensity = NUDtoTB(this.nudReflectIntensity, this.tbReflectIntensity);
        }

        /// <summary>
        /// スペキュラー 反射 強度 トラックバー 変更
        /// </summary>
        private void tbReflectIntensity_ValueChanged(object sender, EventArgs e)
        {
            TBtoNUD(this.tbReflectIntensity, this.nudReflectIntensity);
        }

        /// <summary>
        /// スペキュラー 反射 バイアス ニューメリック 変更
        /// </summary>
        private void nudReflectBias_ValueChanged(object sender, EventArgs e)
        {
            if (material != null) material.Specular.ReflectBias = NUDtoTB(this.nudReflectBias, this.tbReflectBias);
        }

        /// <summary>
        /// スペキュラー 反射 バイアス トラックバー 変更
        /// </summary>
        private void tbReflectBias_ValueChanged(object sender, EventArgs e)
        {
            TBtoNUD(this.tbReflectBias, this.nudReflectBias);
        }

        /// <summary>
        /// スペキュラー 反射 露光 ニューメリック 変更
        /// </summary>
        private void nudReflectExprosure_ValueChanged(object sender, EventArgs e)
        {
            if (material != null) material.Specular.ReflectExprosure = (float)Convert.ToDouble(nudReflectExprosure.Value);
        }

        /// <summary>
        /// スペキュラー 反射 凹凸マップの影響度 ニューメリック 変更
        /// </summary>
        private void nudReflectBump_ValueChanged(object sender, EventArgs e)
        {
            // The bar here has Maximum 1000 and the field has three decimals, so 0.125 maps to bar
            // position 125, and position 125 maps back to 0.125.
            if (material != null) material.Specular.ReflectBumpRatio = NUDtoTB(this.nudReflectBump, this.tbReflectBump);
        }

        /// <summary>
        /// スペキュラー 反射 凹凸マップの影響度 トラックバー 変更
        /// </summary>
        private void tbReflectBump_ValueChanged(object sender, EventArgs e)
        {
            TBtoNUD(this.tbReflectBump, this.nudReflectBump);
        }

        /// <summary>
        /// エミッシブ カラー ピッカー 変更
        /// </summary>
        private void cpEmissiveColor_ChangedEditColor(object sender, EventArgs e)
        {
            if (material != null) material.Emissive.Color = new Mix.Tool.Math.Vector(this.cpEmissiveColor.EditColor);
        }

        /// <summary>
        /// エミッシブ マップファイル名 テキスト 変更
        /// </summary>
        private void tbEmissiveTex_TextChanged(object sender, EventArgs e)
        {
            if (material != null) material.Emissive.LoadTexture(tbEmissiveTex.Text);
        }

        /// <summary>
        /// エミッシブ マップファイル名 選択 ボタン クリック
        /// </summary>
        private void btEmissiveTex_Click(object sender, EventArgs e)
        {
            if (material == null) return;
            SelectTextureFile(tbEmissiveTex);
        }

        /// <summary>
        /// エミッシブ マップファイル名 クリア ボタン クリック
        /// </summary>
        private void btEmissiveTex_Clear_Click(object sender, EventArgs e)
        {
            this.tbEmissiveTex.Text = "";
        }

        /// <summary>
        /// エミッシブ 強さ ニューメリック 変更
        /// </summary>
        private void nudEmissiveScale_ValueChanged(object sender, EventArgs e)
        {
            if (material != null) material.Emissive.Scale = (float)Convert.ToDouble(this.nudEmissiveScale.Value);
        }

        /// <summary>
        /// バンプ マップファイル名 テキスト 変更
        /// </summary>
        private void tbBumpTex_TextChanged(object sender, EventArgs e)
        {
            if (material != null)
            {
                // The specular tab is refreshed because its bump-influence row depends on
                // tbBumpTex having text. The bump tab is refreshed because its parallax and wave
                // rows depend on it too.
                material.Bump.LoadTexture(tbBumpTex.Text);

                UpdateSpecularControls();
                UpdateBumpControls();
            }
        }

        /// <summary>
        /// バンプ マップファイル名 選択 ボタン クリック
        /// </summary>
        private void btBumpTex_Click(object sender, EventArgs e)
        {
            if (material == null) return;
            SelectTextureFile(tbBumpTex);
        }

        /// <summary>
        /// バンプ マップファイル名 クリア ボタン クリック
        /// </summary>
        private void btBumpTex_Clear_Click(object sender, EventArgs e)
        {
            this.tbBumpTex.Text = "";
        }

        /// <summary>
        /// バンプ 視差マッピング チェック 変更
        /// </summary>
        private void cbBumpParallax_CheckedChanged(object sender, EventArgs e)
        {
            // Wired to Click, so UpdateBumpControls setting Checked does not call back into this
            // handler.
            if (material != null)
            {
                material.Bump.ParallaxEnabled = cbBumpParallax.Checked;

                UpdateBumpControls();
            }
        }

        /// <summary>
        /// バンプ 視差マッピング 高さスケール ニューメリック 変更
        /// </summary>
        private void nudBumpParallaxScale_ValueChanged(object sender, EventArgs e)
        {
            if (material != null) material.Bump.ParallaxHeightScale = NUDtoTB(this.nudBumpParallaxScale, this.tbBumpParallaxScale);
        }

        /// <summary>
        /// バンプ 視差マッピング 高さスケール トラックバー 変更
        /// </summary>
        private void tbBumpParallaxScale_ValueChanged(object sender, EventArgs e)
        {
            TBtoNUD(this.tbBumpParallaxScale, this.nudBumpParallaxScale);
        }

        /// <summary>
        /// バンプ 視差マッピング サンプリング回数 ニューメリック 変更
        /// </summary>
        private void nudBumpParallaxSample_ValueChanged(object sender, EventArgs e)
        {
            // The sample count is an integer in 1..8 on both controls. No scaling is applied, and
            // NUDtoTB/TBtoNUD are not used for it.
            int sample = Convert.ToInt32(nudBumpParallaxSample.Value);
            if (material != null) material.Bump.ParallaxSample = sample;

            // Setting the bar raises its ValueChanged, which writes the same number back into the
            // field. NumericUpDown raises no event when the value does not change, so the exchange
            // ends after one round.
            this.tbBumpParallaxSample.Value = sample;
        }

        /// <summary>
        /// バンプ 視差マッピング サンプリング回数 トラックバー 変更
        /// </summary>
        private void tbBumpParallaxSample_ValueChanged(object sender, EventArgs e)
        {
            // The field's handler stores the count in the material and sets the bar back to this
            // same value.
            this.nudBumpParallaxSample.Value = Convert.ToDecimal(this.tbBumpParallaxSample.Value);
        }

        /// <summary>
        /// バンプ ウェーブアニメーション タイプ コンボ 変更
        /// </summary>
        private void cbBumpWaveType_SelectedValueChanged(object sender, EventArgs e)
        {
            if (material != null)
            {
                // The wave type feeds the refraction-intensity condition in UpdateBumpControls, so
                // that tab is refreshed.
                material.Bump.WaveType = (WaveTypes)this.cbBumpWaveType.SelectedValue;

                UpdateBumpControls();
            }
        }

        /// <summary>
        /// バンプ ウェーブアニメーション 方向 コンボ 変更
        /// </summary>
        private void cbBumpWaveDir_SelectedValueChanged(object sender, EventArgs e)
        {
            if (material != null) material.Bump.WaveDir = (WaveDirs)cbBumpWaveDir.SelectedValue;
        }

        /// <summary>
        /// バンプ ウェーブアニメーション 交差 チェック 変更
        /// </summary>
        private void cbBumpWaveCross_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// バンプ ウェーブアニメーション インバート チェック 変更
        /// </summary>
        private void cbBumpWaveInvert_CheckedChanged(object sender, EventArgs e)
        {
            if (material != null) material.Bump.WaveInvert = cbBumpWaveInvert.Checked;
        }

        /// <summary>
        /// バンプ ウェーブアニメーション 速度 ニューメリック 変更
        /// </summary>
        private void nudBumpWaveVel_ValueChanged(object sender, EventArgs e)
        {
            // Velocity, UV offset and refraction intensity share a 0..1 field paired with a 0..100
            // bar. A velocity of 0.4 therefore puts the bar at 40.
            if (material != null) material.Bump.WaveVelocity = NUDtoTB(this.nudBumpWaveAnimVel, this.tbBumpWaveAnimVel);
        }

        /// <summary>
        /// バンプ ウェーブアニメーション 速度 トラックバー 変更
        /// </summary>
        private void tbBumpWaveVel_ValueChanged(object sender, EventArgs e)
        {
            TBtoNUD(this.tbBumpWaveAnimVel, this.nudBumpWaveAnimVel);
        }

        /// <summary>
        /// バンプ ウェーブアニメーション UVオフセット ニューメリック 変更
        /// </summary>
        private void nudBumpWaveUV_ValueChanged(object sender, EventArgs e)
        {
            if (material != null) material.Bump.WaveUVOffset = NUDtoTB(this.nudBumpWaveAnimUV, this.tbBumpWaveAnimUV);
        }

        /// <summary>
        /// バンプ ウェーブアニメーション UVオフセット トラックバー 変更
        /// </summary>
        private void tbBumpWaveUV_ValueChanged(object sender, EventArgs e)
        {
            TBtoNUD(this.tbBumpWaveAnimUV, this.nudBumpWaveAnimUV);
        }

        /// <summary>
        /// バンプ ウェーブアニメーション ギャップ ニューメリック 変更
        /// </summary>
        private void nudBumpWaveAnimGap_ValueChanged(object sender, EventArgs e)
        {
            if (material != null) material.Bump.WaveGap = (float)Convert.ToDouble(this.nudBumpWaveAnimGap.Value);
        }

        /// <summary>
        /// バンプ ウェーブアニメーション 屈折強度 ニューメリック 変更
        /// </summary>
        private void nudBumpRefractIntensity_ValueChanged(object sender, EventArgs e)
        {
            if (material != null) material.Bump.WaveRefraction = NUDtoTB(this.nudBumpRefractIntensity, this.tbBumpRefractIntensity);
        }

        /// <summary>
        /// バンプ ウェーブアニメーション 屈折強度 トラックバー 変更
        /// </summary>
        private void tbBumpRefractIntensity_ValueChanged(object sender, EventArgs e)
        {
            TBtoNUD(this.tbBumpRefractIntensity, this.nudBumpRefractIntensity);
        }

        #endregion

        #region Private Method - Material Control -----------------------------

        #region UpdateControls...

        /// <summary>
        /// 全てのコントロールの更新
        /// </summary>
        private void UpdateControls(bool state)
        {
            // When material is null, or state is false, the code falls through to the disabling
            // loop at the end.
            if (material != null)
            {
                if (state)
                {
                    this.tabCtrl.Enabled = true;
                    // For a slot named Body and a material named Skin, this gives the editor title
                    // resource followed by " (Body-Skin)".
                    this.Text = string.Format("{0} ({1}-{2})",
                        MEP.Resources.TITLE_MATERIAL_EDITOR, materialSlot.Name, material.Name);

                    // Filling the controls raises their change handlers, and each of them writes
                    // into the material. Automatic updating is off for the whole fill, and one
                    // Update call is made once it is done.
                    material.AutoUpdate = false;

                    // Despite its name, this flag is true when the shader is anything other than
                    // Shadeless. It enables the ambient colour and both-sides lighting rows for
                    // lit shaders.
                    bool shadeless = material.ShaderType != ShaderTypes.Shadeless;

                    this.cbShader.SelectedValue = material.ShaderType;
                    this.lbShader.Enabled = true;
                    this.cbShader.Enabled = true;

                    this.lbAmbientColor.Enabled = shadeless;
                    // Every NumericUpDown filled below, here and in the Update…Controls methods,
                    // must get a value inside its Minimum..Maximum range. NumericUpDown.Value
                    // throws ArgumentOutOfRangeException otherwise.
                    this.cpAmbientColor.EditColor = material.AmbientColor.ToColor();
                    this.cpAmbientColor.Enabled = shadeless;

                    this.cbBothLighting.Checked = material.BothLighting;
                    this.cbBothLighting.Enabled = shadeless;

                    this.cbBlendMode.SelectedValue = material.BlendMode;
                    this.lbBlend.Enabled = true;
                    this.cbBlendMode.Enabled = true;

                    // The transparency values are all set before UpdateTransparencyControls runs,
                    // because that method reads cbSoftEdge.Checked to enable the thickness field.
                    this.cbTransparency.Checked = material.TransparencyEnabled;
                    this.cbTransparencyMethod.SelectedValue = material.TransparencyMethod;
                    this.cbZWrite.Checked = material.ZWrite;
                    this.cbSoftEdge.Checked = material.SoftEdgeEnabled;
                    this.nudSoftEdge.Value = Convert.ToDecimal(material.SoftEdgeTickness);

                    UpdateTransparencyControls();

                    this.cbBackculling.Checked = material.Backculling;
                    this.cbBackculling.Enabled = true;

                    this.cbTexMappingFiltering.SelectedValue = material.TextureMapping.FilterType;
                    this.cbTexMappingAddressing.SelectedValue = material.TextureMapping.AddressType;
                    this.partTexMapping.Enabled = true;
                    this.lbTexMappingFiltering.Enabled = true;
                    this.cbTexMappingFiltering.Enabled = true;
                    this.lbTexMappingAddressing.Enabled = true;
                    this.cbTexMappingAddressing.Enabled = true;

                    // The shadow check boxes still show the stored flags but can only be changed
                    // when the effect package has the Shadow process flag.
                    bool shadow = (manager.EffectPackage.ProcessFlags & ShaderProcessFlags.Shadow) == ShaderProcessFlags.Shadow;
                    this.cbShadowReceive.Checked = material.ShadowMapping.Receive;
                    this.cbShadowCast.Checked = material.ShadowMapping.Cast;
                    this.partShadow.Enabled = shadow;
                    this.cbShadowReceive.Enabled = shadow;
                    this.cbShadowCast.Enabled = shadow;

                    // The output path rows are disabled for a material whose IsDefault is true,
                    // though the stored path is still shown.
                    bool enabled = !material.IsDefault;
                    this.tbOutput.Text = material.SaveFilePath;
                    this.partOutput.Enabled = enabled;
                    this.lbOutput.Enabled = enabled;
                    this.tbOutput.Enabled = enabled;
                    this.btOutput.Enabled = enabled;

                    // These run after the basic tab is filled. They re-read material values,
                    // including the bump text box that UpdateSpecularControls checks, and set
                    // their own enabled states.
                    UpdateDiffuseControls();
                    UpdateSpecularControls();
                    UpdateEmissiveControls();
                    UpdateBumpControls();
                    // Turned back on before Update, so the single update covers every value
                    // written during the fill.
                    material.AutoUpdate = true;
                    material.Update();
                    return;
                }
            }

            // The form holds only tabCtrl directly, so this disables the whole editor. The branch
            // above sets tabCtrl.Enabled back to true when a material is shown.
            foreach (Control ctrl in this.Controls) ctrl.Enabled = false;
        }

        /// <summary>
        /// マテリアルの透過処理に関するコントールの更新
        /// </summary>
        private void UpdateTransparencyControls()
        {
            // The transparency check box itself stays enabled; only its dependent rows follow the
            // flag.
            bool sw = material.TransparencyEnabled;
            this.cbTransparency.Enabled = true;

            this.cbTransparencyMethod.Enabled = sw;
            this.cbZWrite.Enabled = sw;
            this.cbSoftEdge.Enabled = sw;
            // The thickness field needs both flags, so with transparency on and soft edge off, the
            // check box is enabled and the field is not.
            this.nudSoftEdge.Enabled = sw && this.cbSoftEdge.Checked;
        }

        /// <summary>
        /// マテリアルのディフューズに関するコントロールの更新
        /// </summary>
        private void UpdateDiffuseControls()
        {
            // uselighting is false only for Shadeless, and it gates the type, Fresnel and
            // rim-lighting rows.
            bool uselighting = material.ShaderType != ShaderTypes.Shadeless;
            // Despite its name, this flag is false only for the Water shader; it disables the
            // diffuse texture row for Water.
            bool usetransparency = material.ShaderType != ShaderTypes.Water;
            bool usefresnel = uselighting && material.Diffuse.Fresnel;
            bool userl = uselighting && material.Diffuse.RimLighting;

            // Each assignment can raise the matching change handler, which writes the same value
            // back into the material. Setting nudDiffuseFresnel also moves its track bar through
            // NUDtoTB.
            this.cbDiffuseType.SelectedValue = material.Diffuse.Type;
            this.cpDiffuseColor.EditColor = material.Diffuse.Color.ToColor();
            this.tbDiffuseTex.Text = material.Diffuse.TextureFileName;

            this.cbDiffuseFresnel.Checked = material.Diffuse.Fresnel;
            // The field allows 0.00 to 1.00, so a stored FresnelRatio outside that range makes
            // this assignment throw.
            this.nudDiffuseFresnel.Value = Convert.ToDecimal(material.Diffuse.FresnelRatio);

            this.cbDiffuseRL.Checked = material.Diffuse.RimLighting;
            this.nudDiffuseRLHardness.Value = Convert.ToDecimal(material.Diffuse.RimLightingHardness);
            this.nudDiffuseRLScale.Value = Convert.ToDecimal(material.Diffuse.RimLightingScale);

            this.partDiffuseGene.Enabled = true;
            this.lbDiffuseType.Enabled = uselighting;
            this.cbDiffuseType.Enabled = uselighting;
            this.lbDiffuseColor.Enabled = true;
            this.cpDiffuseColor.Enabled = true;
            this.lbDiffuseTex.Enabled = usetransparency;
            this.tbDiffuseTex.Enabled = usetransparency;
            this.btDiffuseTex.Enabled = usetransparency;
            this.btDiffuseTex_Clear.Enabled = usetransparency;

            this.cbDiffuseFresnel.Enabled = uselighting;
            this.nudDiffuseFresnel.Enabled = usefresnel;
            this.tbDiffuseFresnel.Enabled = usefresnel;

            this.cbDiffuseRL.Enabled = uselighting;
            this.lbDiffuseRLHardness.Enabled = userl;
            this.nudDiffuseRLHardness.Enabled = userl;
            this.lbDiffuseRLScale.Enabled = userl;
            this.nudDiffuseRLScale.Enabled = userl;
        }

        /// <summary>
        /// マテリアルのスペキュラーに関するコントロールの更新
        /// </summary>
        private void UpdateSpecularControls()
        {
            // Values are copied in first, and rows are enabled after that. Each numeric field
            // paired with a bar updates the bar through its handler.
            this.cbSpecularType.SelectedValue = material.Specular.Type;
            this.cpSpecularColor.EditColor = material.Specular.Color.ToColor();
            this.tbSpecularTex.Text = material.Specular.TextureFileName;
            this.nudSpecularHardness.Value = Convert.ToDecimal(material.Specular.Hardness);
            this.nudSpecularScale.Value = Convert.ToDecimal(material.Specular.Scale);
            this.nudSpecularFresnel.Value = Convert.ToDecimal(material.Specular.CookTorranceFresnel);
            this.nudSpecularRoughness.Value = Convert.ToDecimal(material.Specular.CookTorranceRoughness);

            this.cbReflectType.SelectedValue = material.Specular.ReflectType;
            this.nudReflectScale.Value = Convert.ToDecimal(material.Specular.ReflectScale);
            this.nudReflectIntensity.Value = Convert.ToDecimal(material.Specular.ReflectIntensity);
            this.nudReflectBias.Value = Convert.ToDecimal(material.Specular.ReflectBias);
            this.nudReflectExprosure.Value = Convert.ToDecimal(material.Specular.ReflectExprosure);
            this.nudReflectBump.Value = Convert.ToDecimal(material.Specular.ReflectBumpRatio);

            // The switches stand for: sw1 specular on, sw2 texture allowed, sw3 CookTorrance, sw4
            // bump texture named, sw5 reflection on, sw6 Fresnel reflection, sw7 bump influence.
            // With a Shadeless shader all of them stay false, and only values are shown.
            bool uselighting, sw1, sw2, sw3, sw4;
            if (material.ShaderType != ShaderTypes.Shadeless)
            {
                uselighting = true;
                sw1 = material.Specular.Type != SpecularTypes.None;
                // The specular texture row is off for the Water shader even when specular is on.
                sw2 = sw1 && material.ShaderType != ShaderTypes.Water;
                sw3 = material.Specular.Type == SpecularTypes.CookTorrance;
                // Reads the bump text box rather than the material, so UpdateBumpControls or the
                // bump TextChanged handler must have filled it first for this to be current.
                sw4 = this.tbBumpTex.Text.Length > 0;
            }
            else
            {
                uselighting = false;
                sw1 = false;
                sw2 = false;
                sw3 = false;
                sw4 = false;
            }

            // The reflection rows depend on specular being on. For example, Normal shader,
            // CookTorrance and Fresnel reflection with no bump texture give sw5 true, sw6 true and
            // sw7 false.
            bool sw5, sw6, sw7;
            if (sw1)
            {
                sw5 = material.Specular.ReflectType != ReflectTypes.None;
                sw6 = sw5 && material.Specular.ReflectType == ReflectTypes.Fresnel;
                // Bump influence needs reflection of any type other than None and a named bump
                // texture.
                sw7 = sw5 ? sw4 : false;
            }
            else
            {
                sw5 = false;
                sw6 = false;
                sw7 = false;
            }

            // Labels, fields and bars of one row share one switch, so a row is always wholly on or
            // wholly off.
            this.partSpecularGene.Enabled = uselighting;
            this.lbSpecularType.Enabled = uselighting;
            this.cbSpecularType.Enabled = uselighting;
            this.lbSpecularColor.Enabled = sw1;
            this.cpSpecularColor.Enabled = sw1;
            this.lbSpecularTex.Enabled = sw2;
            this.tbSpecularTex.Enabled = sw2;
            this.btSpecularTex.Enabled = sw2;
            this.btSpecularTex_Clear.Enabled = sw2;
            this.lbSpecularHardness.Enabled = sw1;
            this.nudSpecularHardness.Enabled = sw1;
            this.lbSpecularScale.Enabled = sw1;
            this.nudSpecularScale.Enabled = sw1;
            this.lbSpecularFresnel.Enabled = sw3;
            this.nudSpecularFresnel.Enabled = sw3;
            this.tbSpecularFresnel.Enabled = sw3;
            this.lbSpecularRoughness.Enabled = sw3;
            this.nudSpecularRoughness.Enabled = sw3;
            this.tbSpecularRoughness.Enabled = sw3;

            this.partSpecularReflect.Enabled = sw1;
            this.lbReflectType.Enabled = sw1;
            this.cbReflectType.Enabled = sw1;
            this.lbReflectScale.Enabled = sw5;
            this.nudReflectScale.Enabled = sw5;
            this.lbReflectIntensity.Enabled = sw5;
            this.tbReflectIntensity.Enabled = sw5;
            this.nudReflectIntensity.Enabled = sw5;
            this.lbReflectBias.Enabled = sw6;
            this.tbReflectBias.Enabled = sw6;
            this.nudReflectBias.Enabled = sw6;
            this.lbReflectExprosure.Enabled = sw6;
            this.nudReflectExprosure.Enabled = sw6;
            this.lbReflectBump.Enabled = sw7;
            this.nudReflectBump.Enabled = sw7;
            this.tbReflectBump.Enabled = sw7;
        }

        /// <summary>
        /// マテリアルのエミッシブに関するコントロールの更新
        /// </summary>
        private void UpdateEmissiveControls()
        {
            bool usetransparency = material.ShaderType != ShaderTypes.Water;

            this.cpEmissiveColor.EditColor = material.Emissive.Color.ToColor();
            this.tbEmissiveTex.Text = material.Emissive.TextureFileName;
            this.nudEmissiveScale.Value = Convert.ToDecimal(material.Emissive.Scale);

            this.lbEmissiveColor.Enabled = true;
            this.cpEmissiveColor.Enabled = true;
            this.lbEmissiveTex.Enabled = usetransparency;
            this.tbEmissiveTex.Enabled = usetransparency;
            this.btEmissiveTex.Enabled = usetransparency;
            this.btEmissiveTex_Clear.Enabled = usetransparency;
        }

        /// <summary>
        /// マテリアルのバンプに関するコントロールの更新
        /// </summary>
        private void UpdateBumpControls()
        {
            // Read once and used only for the Refract flag test below.
            ShaderProcessFlags flag = manager.EffectPackage.ProcessFlags;

            // Filled before sw1 is computed, because sw1 and UpdateSpecularControls both test this
            // text box's length.
            this.tbBumpTex.Text = material.Bump.TextureFileName;
            this.cbBumpParallax.Checked = material.Bump.ParallaxEnabled;
            this.nudBumpParallaxScale.Value = Convert.ToDecimal(material.Bump.ParallaxHeightScale);
            this.nudBumpParallaxSample.Value = Convert.ToDecimal(material.Bump.ParallaxSample);
            this.cbBumpWaveType.SelectedValue = material.Bump.WaveType;
            this.cbBumpWaveDir.SelectedValue = material.Bump.WaveDir;
            this.cbBumpWaveInvert.Checked = material.Bump.WaveInvert;
            this.nudBumpWaveAnimVel.Value = Convert.ToDecimal(material.Bump.WaveVelocity);
            this.nudBumpWaveAnimUV.Value = Convert.ToDecimal(material.Bump.WaveUVOffset);
            this.nudBumpWaveAnimGap.Value = Convert.ToDecimal(material.Bump.WaveGap);
            this.nudBumpRefractIntensity.Value = Convert.ToDecimal(material.Bump.WaveRefraction);

            // The switches stand for: sw1 bump texture named, sw2 parallax on, sw3 wave rows, sw4
            // refraction intensity. A Shadeless shader clears all of them and also disables the
            // texture row.
            bool uselighting, sw1, sw2, sw3, sw4;
            if (material.ShaderType != ShaderTypes.Shadeless)
            {
                uselighting = true;
                sw1 = this.tbBumpTex.Text.Length > 0;

                if (sw1)
                {
                    // Parallax values are editable only with a texture named and ParallaxEnabled
                    // set, while the check box and the row labels need only the texture.
                    sw2 = material.Bump.ParallaxEnabled;
                    // Tracing this branch shows that sw3 ends up true exactly when the shader is
                    // Water. For other shaders, both this branch and the else below set it false,
                    // so the specular and reflection tests change nothing for sw3.
                    if (material.ShaderType == ShaderTypes.Water || material.Specular.Type == SpecularTypes.None || material.Specular.ReflectType != ReflectTypes.Fresnel)
                    {
                        sw3 = (material.ShaderType == ShaderTypes.Water);
                        if (material.ShaderType == ShaderTypes.Water)
                        {
                            // Refraction intensity needs all four: Water, material transparency
                            // on, the effect package's Refract flag, and WaveType Refract.
                            // A non-empty bump texture name is required to reach this point.
                            sw4 = material.TransparencyEnabled && ((flag & ShaderProcessFlags.Refract) == ShaderProcessFlags.Refract)
                                && (material.Bump.WaveType == WaveTypes.Refract);
                        }
                        else
                        {
                            sw4 = false;
                        }
                    }
                    else
                    {
                        sw3 = false;
                        sw4 = false;
                    }
                }
                else
                {
                    sw2 = false;
                    sw3 = false;
                    sw4 = false;
                }
            }
            else
            {
                uselighting = false;
                sw1 = false;
                sw2 = false;
                sw3 = false;
                sw4 = false;
            }

            this.partBumpGene.Enabled = uselighting;
            this.lbBumpTex.Enabled = uselighting;
            this.tbBumpTex.Enabled = uselighting;
            this.btBumpTex.Enabled = uselighting;
            this.btBumpTex_Clear.Enabled = uselighting;

            // The parallax labels follow sw1, while the parallax values follow sw2. With a texture
            // named but parallax off, the labels are enabled and the fields are greyed out.
            this.cbBumpParallax.Enabled = sw1;
            this.lbBumpParallaxScale.Enabled = sw1;
            this.tbBumpParallaxScale.Enabled = sw2;
            this.nudBumpParallaxScale.Enabled = sw2;
            this.lbBumpParallaxSample.Enabled = sw1;
            this.tbBumpParallaxSample.Enabled = sw2;
            this.nudBumpParallaxSample.Enabled = sw2;

            // Every wave row follows sw3, so it is editable only for a lit Water material with a
            // bump texture.
            this.partBumpWave.Enabled = sw3;
            this.lbBumpWaveType.Enabled = sw3;
            this.cbBumpWaveType.Enabled = sw3;
            this.lbBumpWaveDir.Enabled = sw3;
            this.cbBumpWaveDir.Enabled = sw3;
            this.cbBumpWaveInvert.Enabled = sw3;
            this.lbBumpWaveAnimVel.Enabled = sw3;
            this.tbBumpWaveAnimVel.Enabled = sw3;
            this.nudBumpWaveAnimVel.Enabled = sw3;
            this.lbBumpWaveAnimUV.Enabled = sw3;
            this.tbBumpWaveAnimUV.Enabled = sw3;
            this.nudBumpWaveAnimUV.Enabled = sw3;
            this.lbBumpWaveAnimGap.Enabled = sw3;
            this.nudBumpWaveAnimGap.Enabled = sw3;
            this.lbBumpRefractIntensity.Enabled = sw4;
            this.nudBumpRefractIntensity.Enabled = sw4;
            this.tbBumpRefractIntensity.Enabled = sw4;
        }

        #endregion

        #region SelectTextureFile

        /// <summary>
        /// テクスチャファイルを選択
        /// </summary>
        private void SelectTextureFile(TextBox textBox)
        {
            // The dialog starts on the current file name, and only OK replaces the text. The
            // caller's TextChanged handler then loads the new file.
            using (var dlg = new OpenFileDialog())
            {
                dlg.Filter = MEP.Resources.FILE_FILTER_TEXTURE;
                // FilterIndex is one-based, so this preselects the sixth filter pair in the
                // texture filter resource.
                dlg.FilterIndex = 6;
                dlg.FileName = textBox.Text;
                if (dlg.ShowDialog() == DialogResult.OK) textBox.Text = dlg.FileName;
            }
        }

        #endregion

        #region TBtoNUD, NUDtoTB...

        /// <summary>
        /// TrackBar の値を NumericUpDown に変換
        /// </summary>
        private static decimal TBtoNUD(int value, decimal divValue, decimal minValue, decimal maxValue)
        {
            // Divides the bar position by the given divisor and clamps the result to [minValue,
            // maxValue]. For example, 250 with divisor 1000 and range 0..0.2 gives 0.2.
            decimal ret = Convert.ToDecimal(value) / divValue;

            if (minValue > ret) ret = minValue;
            else if (maxValue < ret) ret = maxValue;

            return ret;
        }

        /// <summary>
        /// TrackBar の値を NumericUpDown に変換
        /// </summary>
        private static void TBtoNUD(TrackBar tb, NumericUpDown nud)
        {
            // The bar's Maximum is used as the scale, so the field reads as a fraction of the full
            // bar. Position 35 of 100 gives 0.35.
            decimal ret = Convert.ToDecimal(tb.Value) / Convert.ToDecimal(tb.Maximum);

            // Clamping keeps the value inside the field's range. For the specular Fresnel pair,
            // position 1 of 100 gives 0.01, exactly the field's Minimum.
            if (nud.Minimum > ret) ret = nud.Minimum;
            else if (nud.Maximum < ret) ret = nud.Maximum;

            // NumericUpDown raises ValueChanged only on a real change. When this value equals the
            // current one, the field-to-bar-to-field round trip stops here.
            nud.Value = ret;
        }

        /// <summary>
        /// NumericUpDown の値を TrackBar に変換
        /// </summary>
        private static int NUDtoTB(decimal value, decimal mulValue, int minValue, int maxValue)
        {
            // Multiplies and rounds to an integer, then clamps to [minValue, maxValue]. For
            // example, 0.256 times 100 rounds to 26.
            int ret = Convert.ToInt32(value * mulValue);

            if (minValue > ret) ret = minValue;
            else if (maxValue < ret) ret = maxValue;

            return ret;
        }


        /// <summary>
        /// NumericUpDown の値を TrackBar に変換
        /// </summary>
        private static float NUDtoTB(NumericUpDown nud, TrackBar tb)
        {
            // Scales the field by the bar's Maximum and rounds to an integer with
            // Convert.ToInt32's midpoint-to-even rule. With Maximum 100, 0.35 gives 35.
            int ret = Convert.ToInt32(nud.Value * Convert.ToDecimal(tb.Maximum));

            if (tb.Minimum > ret) ret = tb.Minimum;
            else if (tb.Maximum < ret) ret = tb.Maximum;

            // The bar's ValueChanged calls TBtoNUD, and that recomputes the field value. When the
            // field has more decimals than the bar can show, this can pull the field back to the
            // nearest bar step.
            tb.Value = ret;

            // The field value is returned, not the bar position, and the caller stores it in the
            // material.
            return (float)Convert.ToDouble(nud.Value);
        }

        #endregion

        #endregion
    }
}
