/// <summary>
/// The rules RowOrderControl asks the document about its member list (one row per signal number),
/// through RelationOfPartyChatList(): dragging rows and deleting a member.
/// </summary>
public class MemberListRules
{
    /// <summary>
    /// Rows can be dragged to renumber members.
    /// </summary>
    public bool DragAndDrop()
    {
        return true;
    }

    /// <summary>
    /// False: a dragged member's emergency number and display text follow its new number.
    /// </summary>
    public bool DragAndDropSetting()
    {
        return false;
    }

    /// <summary>
    /// Any member can be reset.
    /// </summary>
    public bool CanDelete(CacheEntry entry)
    {
        return true;
    }
}
