/*
 * Drives a synth engine: it loads a patch from sound data, installs it on Program.Engine, starts a
 * voice on each KeyOn, and tears the patch down. The constructor starts the engine. StartPatch
 * closes the previous patch, restarts the engine if ReleasePatch stopped it, and loads the new
 * patch. KeyOn sounds only after a successful StartPatch. Two flags carry state between these
 * calls: m_bSuccessLoadPatch gates KeyOn, and m_bIsEngineStoped records a stop made by
 * ReleasePatch.
 */
using System.Linq;
using tsugiSynth;
using Retro.Helper;

namespace Retro.Managing
{
    /// <summary>
    /// Retroの音源を管理するクラス
    /// </summary>
    public class RetroSynthManager
    {
        #region プロパティ
        /// <summary>
        /// This and the next two properties read m_patch directly, so they need a loaded patch.
        /// </summary>
        public int NumOfMetaParameter { get { return m_patch.MetaParameters.Count; } }
        public MetaParameter[] MetaParameters { get { return m_patch.MetaParameters.ToArray();} }
        public Patch Patch { get { return m_patch; } }
        #endregion

        #region 変数
        private Patch m_patch;
        private SynthManager m_synthManager;
        private bool m_bSuccessLoadPatch;
        private bool m_bIsEngineStoped;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RetroSynthManager()
        {
            m_synthManager = new SynthManager();
            m_synthManager.RegisterSynthesizers();
            // The engine runs from construction, before any patch is loaded.
            Program.Engine.Start();
            m_bIsEngineStoped = false;
            m_bSuccessLoadPatch = false;
        }

        /// <summary>
        /// デフォルトの音源をセットする
        /// </summary>
        public void StartPatch(RetroHelper.SoundPatchData soundPatchData)
        {
            // 前回のパッチをヌルにしておく
            StopPreviousPatch();

            // エンジンが止まっていたら再開する
            if (m_bIsEngineStoped)
            {
                // Closing stops the engine without setting the flag, so only a stop made by
                // ReleasePatch is undone here.
                Program.Engine.Start();
                m_bIsEngineStoped = false;
            }

            // パッチデータが注入されていなかったら終了する
            if (soundPatchData.Data == null && soundPatchData.Synth == null)
            {
                // The old patch has been closed but m_patch still refers to it. The false flag
                // keeps KeyOn silent.
                m_bSuccessLoadPatch = false;
                return;
            }

            m_patch = m_synthManager.LoadPatch(soundPatchData.Synth, soundPatchData.Data);
            Program.Engine.Patch = m_patch;
            // Activates the second-to-last and the last event names, so the patch needs at least
            // two events.
            m_patch.ActivateEvent(m_patch.EventNames[m_patch.EventNames.Count - 2], true);              // Main
            m_patch.ActivateEvent(m_patch.EventNames.Last(), true);        // Filter
            // The handler is attached to each newly loaded patch object.
            m_patch.PatchEvent += new Patch.PatchEventHandler(m_patch_PatchEvent);
            m_bSuccessLoadPatch = true;
        }

        /// <summary>
        /// 前回のパッチをヌルにし、鳴らなくさせる
        /// </summary>
        public void StopPreviousPatch()
        {
            if (m_patch != null)
            {
                StopVoiceParams stopVoiceParams = new StopVoiceParams();
                stopVoiceParams.StopParameters.Add("Velocity", 1f);
                // Voice 0 is the one KeyOn starts. It is stopped with velocity 1, then any
                // remaining voices are killed and the patch is closed.
                m_patch.StopAllVoices(0, stopVoiceParams);
                m_patch.KillAllVoices();
                m_patch.Close();
            }
        }

        /// <summary>
        /// キーオンさせる
        /// </summary>
        /// <param name="volume">音量</param>
        public void KeyOn(float volume)
        {
            if (m_bSuccessLoadPatch)
            {
                // Volume is engine-wide and is reapplied on every key-on.
                Program.Engine.Volume = volume;
                // The patch is reinitialised before each note, which always uses voice 0 at
                // velocity 1 and pitch 0.
                m_patch.Init();
                StartVoiceParams startVoiceParams = new StartVoiceParams();
                startVoiceParams.StartParameters.Add("Velocity", 1f);
                startVoiceParams.StartParameters.Add("Pitch", 0f);
                m_patch.StartVoice(0, startVoiceParams);
            }
        }
        
        /// <summary>
        /// 音源の再生をストップする
        /// </summary>
        public void Closing()
        {
            Program.Engine.Stop();
        }

        /// <summary>
        /// 指定したパラメーターにセットする
        /// </summary>
        /// <param name="paramName">パラメーター名</param>
        /// <param name="step">セットしたい数値</param>
        public void SetMetaParameter(string paramName, int step)
        {
            // Needs a loaded patch, because m_patch is used without a null check.
            m_patch.SetMetaParameter(paramName, step);
        }

        /// <summary>
        /// パッチの情報への接続をヌルにし再生を止める
        /// </summary>
        public void ReleasePatch()
        {
            // With m_patch null, the next StartPatch has nothing to stop, and it restarts the
            // engine because of the flag set below. KeyOn stays silent until then.
            m_patch = null;
            m_bSuccessLoadPatch = false;
            Program.Engine.Stop();
            m_bIsEngineStoped = true;
        }

        /// <summary>
        /// パッチの音量を変更する
        /// </summary>
        /// <param name="volume">音量</param>
        public void ChangeVolume(float volume)
        {
            // Engine-wide, so it takes effect even when no patch is loaded.
            Program.Engine.Volume = volume;
        }

        /// <summary>
        /// パッチが直接送ってきた音楽用のイベントを受け取る
        /// </summary>
        void m_patch_PatchEvent(object sender, Patch.PatchEventArgs e)
        {
            foreach (string s in m_patch.EventNames) { }
        }
    }
}
