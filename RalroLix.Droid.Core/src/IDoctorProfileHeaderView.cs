/*
 * Contract for a profile header view that fills itself from a DoctorProfileViewModel.
 */
namespace RalroLix.Droid.Core
{
    using Android.Views;

    public interface IDoctorProfileHeaderView
    {
        void BindData(DoctorProfileViewModel vm);
    }
}
