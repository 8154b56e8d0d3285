/*
 * Opens a doctor's colleague-view profile screen when a doctor in a category list is tapped,
 * passing the doctor's id and localized display name along.
 */
using System;
using Android.App;
using Android.Content;
using Android.Database;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;

namespace RalroLix.DoctorApp.Droid
{
    public class DoctorCategoryListFragment : RalroLix.Droid.Core.DoctorCategoryListFragmentBase
    {
        public DoctorCategoryListFragment()
           : base()
        {}
         public DoctorCategoryListFragment(int categoryId, String categoryTitle)
           : base(categoryId, categoryTitle)
        {}

        public override void OnItemClick(AdapterView parent, View view, int position, long id)
        {
            // The tapped row's position selects the doctor from tableItems; the id argument is not
            // used.
            var doc = tableItems[position];
            var doctorId = doc.Id;
            var docName = RalroLix.Droid.Core.Globalization.GetLocalizedDoctorName(doc.FirstName, doc.FirstName_ar, doc.LastName, doc.LastName_ar, doc.Id, doc.PrimarySpecialtyId, doc.DesignateAsDoctor, false);

            Intent intent = new Intent(this.Context, typeof(DoctorProfileColleagueViewActivity));
            // The receiving activity must read these extras under the same "DocId" and "DocName"
            // keys.
            intent.PutExtra("DocId", doctorId);
            intent.PutExtra("DocName", docName);
            
            this.StartActivity(intent);

        }
    }
}
