/*
 * ILegacyInteractionOptionsProvider returns a sequence of InteractOptionInstance values together
 * with one title. Each instance carries what a menu needs: button text, hold flag, state and
 * description. It also carries the target and the action to invoke, and records which option, item
 * and collector providers it came from.
 */
using System.Collections.Generic;
using System.Threading;
using Undying.Interaction;

namespace Undying.Interaction
{
    public interface ILegacyInteractionOptionsProvider
    {
        IEnumerable<InteractOptionInstance> GetInteractOptions();
        string GetInteractOptionTitle();
    }
}

namespace Undying
{
    /// <summary>
    /// Because this is a struct, assigning it copies the fields, but reference fields such as
    /// Target, Action and the providers still point at the same objects.
    /// </summary>
    public struct InteractOptionInstance
    {
        /// <summary>
        /// インタラクトロック時に表示するボタン文字列
        /// </summary>
        public string ButtonString;
        /// <summary>
        /// アクションの長押しならtrue
        /// </summary>
        public bool IsHold;
        /// <summary>
        /// 選択中の行動ができるかどうか
        /// </summary>
        public InteractOptionState State;
        /// <summary>
        /// 行動の説明文
        /// </summary>
        public string Description;
        /// <summary>
        /// 操作対象
        /// </summary>
        public IInteractTarget Target;
        /// <summary>
        /// ボタンを押して実行するアクション
        /// </summary>
        public System.Action<IInteractTarget, CancellationTokenSource> Action;
        /// <summary>
        /// どのプロバイダからのインスタンスか。
        /// </summary>
        public IInteractOptionProvider Provider;
        /// <summary>
        /// どの操作能力を使った行動か
        /// </summary>
        public IInteractItemProvider InteractItemProvider;
        public IInteractItemCollector InteractItemCollector;
    }
    /// <summary>
    /// State tells apart options that can be performed now from ones that are listed but cannot be
    /// performed.
    /// </summary>
    public enum InteractOptionState
    {
        Interactable,
        NonInteractable
    }
}
