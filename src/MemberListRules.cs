/// <summary>
/// The rules RowOrderControl asks the document about its member list (one row per signal number):
/// Telephone() for dragging rows, RelationOfPartyChatList() for deleting a member.
/// </summary>
public class MemberListRules
{
    private BindingPair lists;

    public MemberListRules(BindingPair lists)
    {
        this.lists = lists;
    }

    /// <summary>
    /// Rows can be dragged to renumber members.
    /// </summary>
    public virtual bool DragAndDrop()
    {
        return true;
    }

    /// <summary>
    /// False: a dragged member's emergency number and display text follow its new number.
    /// </summary>
    public virtual bool DragAndDropSetting()
    {
        return false;
    }

    /// <summary>
    /// The highest signal number of the lists.
    /// </summary>
    public virtual int MaximumNumber()
    {
        return lists.GetMaxNumber();
    }

    /// <summary>
    /// Any member can be reset.
    /// </summary>
    public virtual bool CanDelete(CacheEntry entry)
    {
        return true;
    }
}
