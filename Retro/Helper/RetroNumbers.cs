/*
 * Collects fixed layout numbers for the application's forms and controls in one static class. It
 * holds points named for the splash and main forms, one int step for the main form, font sizes
 * grouped by settings page and by exporter panel, slider thresholds and one dialog size. The class
 * has no methods, and nothing here is computed or changed at run time. Scalar values are const,
 * while the Point and Size values are static readonly because C# does not allow struct types such
 * as these to be const. The four exporter groups give matching widgets the same sizes: 10 for the
 * project-path heading, 12 for text, 8 for selector buttons and check boxes, 9 for the build
 * button and 6 for unit labels. Each is still a separate constant, so changing one exporter's
 * value leaves the others as they are.
 */
using System.Drawing;

namespace Retro.Helper
{
    /// <summary>
    /// 定数的使用する数値をまとめて管理するクラス
    /// </summary>
    public static class RetroNumbers
    {
        #region Retroスプラッシュフォーム上の見た目の定数
        /// <summary>
        /// Because this is static readonly rather than const, the Point is created once when the
        /// class is first used and the field cannot be reassigned. Point is a struct, so code that
        /// reads it gets its own copy, and changing X or Y on that copy leaves this value at (49,
        /// 260).
        /// </summary>
        public static readonly Point s_Splash_ProgressBarLocation = new Point(49,260);
        /// <summary>
        /// Holds X 92 and Y 107. To move it, edit this initializer: assigning the field anywhere
        /// else is rejected by the compiler.
        /// </summary>
        public static readonly Point s_Splash_BannerLocation = new Point(92,107);
        #endregion

        #region Retroメインフォーム上の見た目の定数
        /// <summary>
        /// X 332, Y 150. Unlike the const members, static readonly values are read from this class
        /// at run time. A changed initializer therefore reaches other assemblies after only this
        /// one is rebuilt.
        /// </summary>
        public static readonly Point s_Main_SliderLocation = new Point(332,150);
        /// <summary>
        /// As a const, 50 is copied into every caller at compile time. After changing it, every
        /// assembly that reads it must be rebuilt to see the new value, and the same holds for
        /// every const in this class.
        /// </summary>
        public const int s_Main_SliderInterval = 50;
        #endregion

        #region SettingSubForm上のUI値
        /// <summary>
        /// The title size, 26, is the largest font size in the class. The bottom buttons below use
        /// 11, the arrow buttons 9 and the kind text 13, which is the only 13 in the class.
        /// </summary>
        public const float s_Setting_TitleFontSize = 26.0f;
        public const float s_Setting_ButtomButtonFontSize = 11.0f;
        public const float s_Setting_ArrowButtonFontSize = 9.0f;
        public const float s_Setting_KindFontSize = 13.0f;
        #endregion

        #region エクスポーターの部品外見を調整するパラメータ
        /// <summary>
        /// This is the only int between the main-form group and the Slider group; every other
        /// member in that span is a float font size.
        /// </summary>
        public const int s_RetroTextBox_HeightAddjustment = 5;
        #endregion

        #region SettingSubForm上のRetroコントロールUI値
        /// <summary>
        /// Page 1 gives its path label and its path text box the same size, 12, and its path button
        /// 8. Page 2 uses 9 for its matching label, so the two pages are tuned separately.
        /// </summary>
        public const float s_Setting1_PathLabelFontSize = 12.0f;
        public const float s_Setting1_PathTextBoxFontSize = 12.0f;
        public const float s_Setting1_PathButtonFontSize = 8.0f;
        /// <summary>
        /// The page-2 selector uses 12 for its label, its text and its button alike, whereas every
        /// other selector button in this class uses 8.
        /// </summary>
        public const float s_Setting2_DefaultExporterLabelFontSize = 12.0f;
        public const float s_Setting2_DefaultExporterRertoSelectorTextFontSize = 12.0f;
        public const float s_Setting2_DefaultExporterRertoSelectorButtonFontSize = 12.0f;
        /// <summary>
        /// 9 here against 12 for page 1's matching label; the text and button sizes that follow, 12
        /// and 8, match page 1.
        /// </summary>
        public const float s_Setting2_PathLabelFontSize = 9.0f;
        public const float s_Setting2_PathTextFontSize = 12.0f;
        public const float s_Setting2_PathButtonFontSize = 8.0f;
        /// <summary>
        /// Page 3 pairs size-12 numeric text with 6 for its buttons, the smallest button size in
        /// the class; its label, check box and skin label use 9.
        /// </summary>
        public const float s_Setting3_NOfVLabelFontSize = 9.0f;
        public const float s_Setting3_NOfVRetroNUDTextFontSize = 12.0f;
        public const float s_Setting3_NOfVRetroNUDButtonFontSize = 6.0f;
		public const float s_Setting3_RetroCheckBoxFontSize = 9.0f;
		public const float s_Setting3_SkinLabelFontSize = 9.0f;
        /// <summary>
        /// The skin list box uses 12 for both its text and its button, like the selector on page 2.
        /// </summary>
        public const float s_Setting3_SkinRetroListBoxTextFontSize = 12.0f;
        public const float s_Setting3_SkinRetroListBoxButtonFontSize = 12.0f;
        #endregion

        #region ADX2エクスポーター上の定数
        #region 大項目フォント
        /// <summary>  プロジェクトパス：大項目ラベルのフォントサイズ </summary>
        public const float s_ExporterADX2_ProjectPathLabelFontSize = 10.0f;
        /// <summary>  プロジェクト情報：大項目ラベルのフォントサイズ </summary>
        public const float s_ExporterADX2_AssetLabelFontSize = 12.0f;
        /// <summary>  キュー情報：大項目ラベルのフォントサイズ </summary>
        public const float s_ExporterADX2_CuePropertyLabelFontSize = 12.0f;
        #endregion
        #region プロジェクトパスコンポーネント
        /// <summary>  プロジェクトパス：プロジェクトパステキストボックスのフォントサイズ </summary>
        public const float s_ExporterADX2_ProjectPathTextBoxFontSize = 12.0f;
        /// <summary>  プロジェクトパス：プロジェクトパスボタンのフォントサイズ </summary>
        public const float s_ExporterADX2_ProjectPathButtonFontSize = 8.0f;
        #endregion
        #region バージョンコンポーネント
        /// <summary>  バージョン情報：バージョンラベルのフォントサイズ </summary>
        public const float s_ExporterADX2_VersionLabelFontSize = 9.0f;
        /// <summary>  バージョン情報：バージョン選択の名称のフォントサイズ </summary>
        public const float s_ExporterADX2_VersionRetroSelectorLabelFontSize = 12.0f;
        /// <summary>  バージョン情報：バージョン選択ボタンのフォントサイズ </summary>
        public const float s_ExporterADX2_VersionRetroSelectorButtonFontSize = 8.0f;
        #endregion
        #region Objects属性コンポーネント
        /// <summary>  アセット：[Objects属性]ラベルのフォントサイズ </summary>
        public const float s_ExporterADX2_ObjCreatedLabelFontSize = 9.0f;
        /// <summary>  アセット：[Objects属性]選択の名称のフォントサイズ </summary>
        public const float s_ExporterADX2_ObjCreatedRetroSelectorLabelFontSize = 12.0f;
        /// <summary>  アセット：[Objects属性]選択ボタンのフォントサイズ </summary>
        public const float s_ExporterADX2_ObjCreatedRetroSelectorButtonFontSize = 8.0f;
        #endregion
        #region キューシート名コンポーネント
        /// <summary>  キューシート名情報：ラベルのフォントサイズ </summary>
        public const float s_ExporterADX2_CueSheetNameLabelFontSize = 9.0f;
        /// <summary>  キューシート名情報：テキストボックスのフォントサイズ </summary>
        public const float s_ExporterADX2_CueSheetNameTextBoxFontSize = 12.0f;
        #endregion
        #region キュー種類
        /// <summary>  キュー種類情報：ラベルのフォントサイズ </summary>
        public const float s_ExporterADX2_CueTypeLabelFontSize = 9.0f;
        /// <summary>  キュー種類情報：プロジェクト選択の名称のフォントサイズ </summary>
        public const float s_ExporterADX2_CueTypeRetroSelectorLabelFontSize = 12.0f;
        /// <summary>  キュー種類情報：プロジェクト選択ボタンのフォントサイズ </summary>
        public const float s_ExporterADX2_CueTypeRetroSelectorButtonFontSize = 8.0f;
        #endregion
        #region ボイス挙動
        /// <summary>  ボイス挙動：ラベルのフォントサイズ </summary>
        public const float s_ExporterADX2_VoiceBehaviourLabelFontSize = 9.0f;
        /// <summary>  ボイス挙動：プロジェクト選択の名称のフォントサイズ </summary>
        public const float s_ExporterADX2_VoiceBehaviourRetroSelectorLabelFontSize = 12.0f;
        /// <summary>  ボイス挙動：プロジェクト選択ボタンのフォントサイズ </summary>
        public const float s_ExporterADX2_VoiceBehaviourRetroSelectorButtonFontSize = 8.0f;
        #endregion
        #region 音量ピッチコンポーネント
        /// <summary>  音量ピッチ情報：音量ピッチラベルのフォントサイズ </summary>
        public const float s_ExporterADX2_VolPitLabelFontSize = 9.0f;
        /// <summary>  音量ピッチ情報：音量ピッチテキストボックスのフォントサイズ </summary>
        public const float s_ExporterADX2_VolPitNUDTextFontSize = 12.0f;
        /// <summary>  音量ピッチ情報：音量ピッチボタンのフォントサイズ </summary>
        public const float s_ExporterADX2_VolPitNUDButtonFontSize = 8.0f;
        #endregion
        #region セントコンポーネント
        /// <summary>  音量ピッチ情報：centのセントラベルのフォントサイズ </summary>
        public const float s_ExporterADX2_CentsLabelFontSize = 6.0f;
        #endregion
        #region チェックボックスコンポーネント
        /// <summary>  チェックボックスのフォントサイズ </summary>
        public const float s_ExporterADX2_RetroCheckBoxFontSize = 8.0f;
        #endregion
        #region ビルドコンポーネント
        /// <summary>  コンポーネントのフォントサイズ </summary>
        public const float s_ExporterADX2_ButtonFontSize = 9.0f;
        #endregion
        #endregion
        #region FMODエクスポーター上の定数
        #region プロジェクトパスコンポーネント
        /// <summary>  プロジェクトパス：大項目ラベルのフォントサイズ </summary>
        public const float s_ExporterFMOD_ProjectPathLabelFontSize = 10.0f;
        /// <summary>  プロジェクトパス：プロジェクトパステキストボックスのフォントサイズ </summary>
        public const float s_ExporterFMOD_ProjectPathTextBoxFontSize = 12.0f;
        /// <summary>  プロジェクトパス：プロジェクトパスボタンのフォントサイズ </summary>
        public const float s_ExporterFMOD_ProjectPathButtonFontSize = 8.0f;
        #endregion
        #region バージョンコンポーネント
        /// <summary>  バージョン情報：バージョンラベルのフォントサイズ </summary>
        public const float s_ExporterFMOD_VersionLabelFontSize = 9.0f;
        /// <summary>  バージョン情報：バージョン選択の名称のフォントサイズ </summary>
        public const float s_ExporterFMOD_VersionRetroSelectorLabelFontSize = 12.0f;
        /// <summary>  バージョン情報：バージョン選択ボタンのフォントサイズ </summary>
        public const float s_ExporterFMOD_VersionRetroSelectorButtonFontSize = 8.0f;
        #endregion
        #region アセット整理コンポーネント
        /// <summary>  アセット整理：[アセット整理]ラベルのフォントサイズ </summary>
        public const float s_ExporterFMOD_AssetsOrganizationTitleLabelFontSize = 12.0f;
        /// <summary>  アセット整理：[フォルダ名]ラベルのフォントサイズ </summary>
        public const float s_ExporterFMOD_AssetsOrganizationChildLabelFontSize = 9.0f;
        /// <summary>  アセット整理：アセットバンク選択の名称のフォントサイズ </summary>
        public const float s_ExporterFMOD_AssetsOrganizationRetroSelectorLabelFontSize = 12.0f;
        /// <summary>  アセット整理：アセットバンク選択ボタンのフォントサイズ </summary>
        public const float s_ExporterFMOD_AssetsOrganizationRetroSelectorButtonFontSize = 8.0f;
        #endregion
        #region イベントのプロパティコンポーネント
        /// <summary>  イベントのプロパティ：[イベントのプロパティ]ラベルのフォントサイズ </summary>
        public const float s_ExporterFMOD_EventPropertiesTitleLabelFontSize = 12.0f;
        /// <summary>  イベントのプロパティ：小項目ラベルのフォントサイズ </summary>
        public const float s_ExporterFMOD_EventPropertiesChildLabelFontSize = 9.0f;
        /// <summary>  イベントのプロパティ：項目名ラベルのフォントサイズ </summary>
        public const float s_ExporterFMOD_EventPropertiesNameTextLabelFontSize = 12.0f;
        /// <summary>  イベントのプロパティ：[ms]ラベルのフォントサイズ </summary>
        public const float s_ExporterFMOD_EventPropertiesUnitLabelFontSize = 6.0f;
        /// <summary>  イベントのプロパティ：項目名テキストボックスのフォントサイズ </summary>
        public const float s_ExporterFMOD_EventPropertiesNUDTextFontSize = 12.0f;
        /// <summary>  イベントのプロパティ：項目名ボタンのフォントサイズ </summary>
        public const float s_ExporterFMOD_EventPropertiesNUDButtonFontSize = 8.0f;
        /// <summary>  イベントのプロパティ：項目名編集タイプ選択の名称のフォントサイズ </summary>
        public const float s_ExporterFMOD_EventPropertiesRetroSelectorLabelFontSize = 12.0f;
        /// <summary>  イベントのプロパティ：項目名編集タイプ選択ボタンのフォントサイズ </summary>
        public const float s_ExporterFMOD_EventPropertiesRetroSelectorButtonFontSize = 8.0f;
        #endregion
        #region チェックボックスコンポーネント
        /// <summary>  チェックボックスのフォントサイズ </summary>
        public const float s_ExporterFMOD_RetroCheckBoxFontSize = 8.0f;
        #endregion
        #region ビルドコンポーネント
        /// <summary>  コンポーネントのフォントサイズ </summary>
        public const float s_ExporterFMOD_ButtonFontSize = 9.0f;
        #endregion
        #endregion
        #region Wwiseエクスポーター上の定数
        #region プロジェクトパスコンポーネント
        /// <summary>  プロジェクトパス：大項目ラベルのフォントサイズ </summary>
        public const float s_ExporterWwise_ProjectPathLabelFontSize = 10.0f;
        /// <summary>  プロジェクトパス：プロジェクトパステキストボックスのフォントサイズ </summary>
        public const float s_ExporterWwise_ProjectPathTextFontSize = 12.0f;
        /// <summary>  プロジェクトパス：プロジェクトパスボタンのフォントサイズ </summary>
        public const float s_ExporterWwise_ProjectPathButtonFontSize = 8.0f;
        #endregion
        #region バージョンコンポーネント
        /// <summary>  バージョン情報：バージョンラベルのフォントサイズ </summary>
        public const float s_ExporterWwise_VersionLabelFontSize = 9.0f;
        /// <summary>  バージョン情報：バージョン選択の名称のフォントサイズ </summary>
        public const float s_ExporterWwise_VersionRetroSelectorLabelFontSize = 12.0f;
        /// <summary>  バージョン情報：バージョン選択ボタンのフォントサイズ </summary>
        public const float s_ExporterWwise_VersionRetroSelectorButtonFontSize = 8.0f;
        #endregion
        #region アセット整理コンポーネント
        /// <summary>  アセット整理：[アセット整理]ラベルのフォントサイズ </summary>
        public const float s_ExporterWwise_AssetsOrganizationTitleLabelFontSize = 12.0f;
        /// <summary>  アセット整理：[フォルダ名]ラベルのフォントサイズ </summary>
        public const float s_ExporterWwise_AssetsOrganizationChildLabelFontSize = 9.0f;
        /// <summary>  アセット整理：テキストボックスのフォントサイズ </summary>
        public const float s_ExporterWwise_AssetsOrganizationTextBoxFontSize = 12.0f;
        /// <summary>  アセット整理：子音源配置先選択の名称のフォントサイズ </summary>
        public const float s_ExporterWwise_AssetsOrganizationRetroSelectorLabelFontSize = 12.0f;
        /// <summary>  アセット整理：子音源配置先選択ボタンのフォントサイズ </summary>
        public const float s_ExporterWwise_AssetsOrganizationRetroSelectorButtonFontSize = 8.0f;
        #endregion
        #region サウンドのプロパティコンポーネント
        /// <summary>  サウンドのプロパティ：[サウンドのプロパティ]ラベルのフォントサイズ </summary>
        public const float s_ExporterWwise_SoundPropertiesTitleLabelFontSize = 12.0f;
        /// <summary>  サウンドのプロパティ：小項目ラベルのフォントサイズ </summary>
        public const float s_ExporterWwise_SoundPropertiesChildLabelFontSize = 9.0f;
        /// <summary>  サウンドのプロパティ：[ms]ラベルのフォントサイズ </summary>
        public const float s_ExporterWwise_SoundPropertiesUnitLabelFontSize = 6.0f;
        /// <summary>  サウンドのプロパティ：テキストボックスのフォントサイズ </summary>
        public const float s_ExporterWwise_SoundPropertiesNUDTextFontSize = 12.0f;
        /// <summary>  サウンドのプロパティ：ボタンのフォントサイズ </summary>
        public const float s_ExporterWwise_SoundPropertiesNUDButtonFontSize = 8.0f;
        #endregion
        #region チェックボックスコンポーネント
        /// <summary>  チェックボックスのフォントサイズ </summary>
        public const float s_ExporterWwise_RetroCheckBoxFontSize = 8.0f;
        #endregion
        #region ビルドコンポーネント
        /// <summary>  コンポーネントのフォントサイズ </summary>
        public const float s_ExporterWwise_ButtonFontSize = 9.0f;
        #endregion
        #endregion
        #region GameMakerエクスポーター上の定数
        #region プロジェクトパスコンポーネント
        /// <summary>  プロジェクトパス：大項目ラベルのフォントサイズ </summary>
        public const float s_ExporterGameMaker_ProjectPathLabelFontSize = 10.0f;
        /// <summary>  プロジェクトパス：プロジェクトパステキストボックスのフォントサイズ </summary>
        public const float s_ExporterGameMaker_ProjectPathTextFontSize = 12.0f;
        /// <summary>  プロジェクトパス：プロジェクトパスボタンのフォントサイズ </summary>
        public const float s_ExporterGameMaker_ProjectPathButtonFontSize = 8.0f;
        #endregion
        #region バージョンコンポーネント
        /// <summary>  バージョン情報：バージョンラベルのフォントサイズ </summary>
        public const float s_ExporterGameMaker_VersionLabelFontSize = 9.0f;
        /// <summary>  バージョン情報：バージョン選択の名称のフォントサイズ </summary>
        public const float s_ExporterGameMaker_VersionRetroSelectorLabelFontSize = 12.0f;
        /// <summary>  バージョン情報：バージョン選択ボタンのフォントサイズ </summary>
        public const float s_ExporterGameMaker_VersionRetroSelectorButtonFontSize = 8.0f;
        #endregion
        #region サウンドエレメントコンポーネント
        /// <summary>  サウンドエレメント：[属性情報]ラベルのフォントサイズ </summary>
        public const float s_ExporterGameMaker_AttributesTitleLabelFontSize = 12.0f;
        /// <summary>  サウンドエレメント：ラジオボタン群のフォントサイズ </summary>
        public const float s_ExporterGameMaker_RadioButtonLabelFontSize = 9.0f;
        #endregion
        #region ターゲットオプションコンポーネント
        /// <summary>  ターゲットオプション：[ターゲットオプション]ラベルのフォントサイズ </summary>
        public const float s_ExporterGameMaker_TargetOptionsTtileLabelFontSize = 12.0f;
        /// <summary>  ターゲットオプション：小項目ラベルのフォントサイズ </summary>
        public const float s_ExporterGameMaker_TargetOptionsChildLabalFontSize = 9.0f;
        /// <summary>  ターゲットオプション：[ms]ラベルのフォントサイズ </summary>
        public const float s_ExporterGameMaker_TargetOptionsUnitsLabelFontSize = 6.0f;
        /// <summary>  ターゲットオプション：バンク選択の名称のフォントサイズ </summary>
        public const float s_ExporterGameMaker_TargetOptionsRetroSelectorLabelFontSize = 12.0f;
        /// <summary>  ターゲットオプション：バンク選択ボタンのフォントサイズ </summary>
        public const float s_ExporterGameMaker_TargetOptionsRetroSelectorButtonFontSize = 8.0f;
        #endregion
        #region チェックボックスコンポーネント
        /// <summary>  チェックボックスのフォントサイズ </summary>
        public const float s_ExporterGameMaker_CheckBoxFontSize = 8.0f;
        #endregion
        #region ビルドコンポーネント
        /// <summary>  コンポーネントのフォントサイズ </summary>
        public const float s_ExporterGameMaker_ButtonFontSize = 9.0f;
        #endregion
        #endregion
        #region ISDB上の定数
        /// <summary>
        /// The ISDB button and label share 7, a size used nowhere else in the class.
        /// </summary>
        public const float s_ISDB_ButtonFontSize = 7.0f;
        public const float s_ISDB_LabelFontSize = 7.0f;
        #endregion
        #region Slider上の定数
        /// <summary>
        /// Both slider thresholds are ints, vertical 1 and horizontal 10, and they are independent:
        /// changing one does not move the other.
        /// </summary>
        public const int s_Slider_ThresholdOfVertical = 1;
        public const int s_Slider_ThresholdOfHorizontal = 10;
        /// <summary>
        /// The same 8 as the exporter check boxes, but a separate constant, so changing it affects
        /// only code that reads this name.
        /// </summary>
        public const float s_Slider_FontSize = 8.0f;
        #endregion
        #region CatalogueMakerの定数
        /// <summary>
        /// Width 500, height 200. Size is a struct, so like the points above it is static readonly
        /// rather than const and gives each reader its own copy.
        /// </summary>
        public static readonly Size s_CatMa_DLLVersionDiff_DialogSize = new Size(500,200);
        #endregion
    }
}
