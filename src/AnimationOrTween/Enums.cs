/*
 * Groups small enums for play direction, enable and disable choices, and triggers.
 */
namespace AnimationOrTween
{
    public enum DisableCondition
    {
        /// <summary>
        /// DisableAfterReverse and DisableAfterForward hold -1 and 1, the same values as Reverse
        /// and Forward in Direction, so either can be cast to the other.
        /// </summary>
        DisableAfterReverse = -1,
        DoNotDisable = 0,
        DisableAfterForward = 1
    }

    public enum EnableCondition
    {
        DoNothing,
        EnableThenPlay,
    }

    public enum Direction
    {
        Reverse = -1,
        Toggle = 0,
        Forward = 1
    }

    /// <summary>
    /// Animation triggers.
    /// </summary>

    public enum Trigger
    {
        /// <summary>
        /// Trigger values are set explicitly from 0 to 13, so stored numbers keep their meaning if
        /// members are reordered.
        /// </summary>
        OnClick = 0,
        OnHover = 1,
        OnPress = 2,
        OnHoverTrue = 3,
        OnHoverFalse = 4,
        OnPressTrue = 5,
        OnPressFalse = 6,
        OnActivate = 7,
        OnActivateTrue = 8,
        OnActivateFalse = 9,
        OnDoubleClick = 10,
        OnSelect = 11,
        OnSelectTrue = 12,
        OnSelectFalse = 13,
    }
}
