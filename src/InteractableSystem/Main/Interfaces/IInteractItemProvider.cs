/*
 * Describes the items an interaction consumes: a provide type, up to three item IDs with required
 * counts, an endurance cost, and the counts held.
 */
namespace Undying.Interaction
{
    //インタラクトで使用するアイテムを提供する
    public interface IInteractItemProvider
    {
        InteractItemProvideType Type { get; }
        bool IsGroup { get; } //アイテムかグループか
        string NeedItemId { get; }
        int NeedCount { get; }
        float EnduranceCost { get; }
        string NeedItemId2 { get; }
        int NeedCount2 { get; }
        string NeedItemId3 { get; }
        int NeedCount3 { get; }
        int[] HaveCount { get; }
    }
}
