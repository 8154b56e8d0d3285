/*
 * Modes for showing a profile, ranging from customer viewing to personal editing.
 */
namespace RalroLix.Droid.Core
{
    public enum ProfileDisplayMode
    {
        CustomerViewMode,

        ColleageViewMode,

        PersonalViewMode,

        PersonalEditMode
    }
}
