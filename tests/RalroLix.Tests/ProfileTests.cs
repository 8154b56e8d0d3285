/*
 * Walks through the doctor's profile screens on the text device and checks the profile service
 * rules by calling BLL directly. The UI tests read the printed screen after each list of commands
 * through the Run helper; most sign in as the default doctor, while the editing tests sign in as
 * other seeded doctors. The last tests call BLL and Globalization without a screen: refusals with
 * their HTTP status codes, category listings ordered by rating, and how a doctor's display name is
 * built.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using AndroidHost;
using RalroLix.Backend.Service.ServiceModel;
using RalroLix.Backend.Service.ServiceModel.Types;
using RalroLix.Droid.Core;
using ServiceStack;
using Xunit;

namespace RalroLix.Tests
{
	/// <summary>The profile jobs from the start: own profile, editing it, the contact-centre status, browsing colleagues, a category's list, recommending.</summary>
	public class ProfileTests
	{
		/// <summary>
		/// Runs each command in turn, joins their outputs and appends the current screen, so a
		/// caller can check both what a command reported, such as a toast, and the final state.
		/// </summary>
		static string Run(AndroidDevice d, params string[] commands) => string.Concat(commands.Select(d.Run)) + d.Screen();

		[Fact]
		public void OwnProfileShowsTheHeaderTheSectionsAndThePracticeMap()
		{
			var d = App.SignedIn();
			var screen = d.Screen();
			Assert.Contains("tvName TextView \"Dr. Sami Haddad\"", screen);
			Assert.Contains("ratingBar AppCompatRatingBar rating=4.5", screen);
			// The expected status is read from the backend account, so the check holds whichever
			// status the account has at the time.
			lock (App.State)
				Assert.Contains($"tvStatusCCText TextView \"{(App.State.Accounts.Single(a => a.Id == 1).IsContactCenterAgentOnline ? "Online" : "Offline")}\"", screen);
			Assert.Contains("tvSectionTitle TextView \"Video introduction\"", screen);
			Assert.Contains("\"map at 31.9632,35.9106 zoom 13; marker Amman Family Clinic, Abdali, Amman\"", screen);
			Assert.Contains("tvRecommenderName TextView \"Dr. Lina Mansour\"", screen);
			Assert.Contains("- TextView \"No languages listed\"", screen);
			// The reload menu item belongs to the browser tab, not to the profile tab shown first.
			Assert.DoesNotContain("menu_reload", screen);
			// Tapping the photo opens the photo browser; back returns to the profile before the
			// settings menu is opened.
			Assert.StartsWith("activity PhotoBrowserActivity", Run(d, "tap imgViewProfile"));
			Assert.StartsWith("activity SettingsActivity", Run(d, "back", "menu action_settings"));
			try
			{
				// Switching to Arabic renames the section titles; finally switches back to English
				// so that later tests see English text even when the assertion fails.
				Assert.Contains("tvSectionTitle TextView \"اللغات\"", Run(d, "tap ArabicRow"));
			}
			finally
			{
				Globalization.ChangeLang(null, null, "en");
			}
		}

		[Fact]
		public void EditingTheProfileAddsChangesAndRemovesItems()
		{
			// doctor12's profile is the one changed here.
			var d = App.SignedIn("doctor12");
			Assert.StartsWith("activity DoctorProfilePersonalEditActivity \"Edit profile\"", Run(d, "tap btn_edit"));
			// Adds a language through the edit form; the saved text then shows as an item.
			var screen = Run(d, "tap \"Add a language\"", "type etEntityValue Arabic, English", "tap btnSave");
			Assert.Contains("- TextView \"Arabic, English\"", screen);
			// Tapping an existing item opens its form filled with its current text.
			screen = Run(d, "tap \"Obstetrician following pregnancies from the first visit.\"");
			Assert.Contains("etEntityValue EditText \"Obstetrician following pregnancies from the first visit.\"", screen);
			screen = Run(d, "type etEntityValue Obstetrician and gynaecologist.", "tap btnSave");
			Assert.Contains("- TextView \"Obstetrician and gynaecologist.\"", screen);
			// Removing an item asks for confirmation, which dialog 0 answers; back then leaves the
			// editor for the home screen, which no longer lists the item.
			Run(d, "tap \"Arabic, English\"", "tap btnEntityRemove", "dialog 0", "back");
			screen = d.Screen();
			Assert.StartsWith("activity HomeTabBarActivity", screen);
			Assert.DoesNotContain("Arabic, English", screen);
			Assert.Contains("Obstetrician and gynaecologist.", screen);
		}

		[Fact]
		public void APracticeWithNoMapPointOpensItsFormAndTakesAPointFromTheMap()
		{
			// A practice saved without a map point must still open its form without an error;
			// tapping the map and saving then stores a point, which the preview shows at 0,0.
			var d = App.SignedIn("doctor13");
			Run(d, "tap btn_edit", "tap \"Add your practice location\"", "type etMapPOIValue Abdoun Clinic, Amman", "tap btnSave");
			var screen = Run(d, "tap \"Abdoun Clinic, Amman\"");
			Assert.DoesNotContain("error:", screen);
			Assert.Contains("etMapPOIValue EditText \"Abdoun Clinic, Amman\"", screen);
			Assert.Contains("map at 0,0 zoom 13", Run(d, "tap mapView", "tap btnSave"));
		}

		[Fact]
		public void ChangingTheStatusSetsTheWorkerActivityThatTheProfileShows()
		{
			var d = App.SignedIn();
			// The first item in the status list sets the profile to Online, and reopening the
			// dialog shows that status checked.
			Assert.Contains("tvStatusCCText TextView \"Online\"", Run(d, "tap btn_change_status", "item list 0", "tap btnSave"));
			var screen = Run(d, "tap btn_change_status");
			Assert.Contains("- RadioButton \"Available\" [x]", screen);
			// The third item sets Offline, which is stored on the backend account as
			// ActivityStatus.Offline.
			screen = Run(d, "item list 2", "tap btnSave");
			Assert.Contains("tvStatusCCText TextView \"Offline\"", screen);
			lock (App.State)
				Assert.Equal((int)ActivityStatus.Offline, App.State.Accounts.Single(a => a.Id == 1).ContactCenterAgentStatus);
			Assert.Contains("- RadioButton \"Offline\" [x]", Run(d, "tap btn_change_status"));
			// Ends with the account Online again.
			Assert.Contains("tvStatusCCText TextView \"Online\"", Run(d, "item list 0", "tap btnSave"));
		}

		[Fact]
		public void TheDoctorBrowserPagesThroughCategoriesAndOpensAColleague()
		{
			var d = App.SignedIn();
			var screen = Run(d, "tab 3");
			// The browser is the last of four tabs; its category slider is also paged, showing
			// page 2 of 3 after the third category is chosen.
			Assert.Contains("page 3 of 4", screen);
			Assert.Contains("menu: menu_reload \"Reload\", menu_info \"Help\"", screen);
			Assert.Contains("tvHeaderTitle TextView \"General Health\"", screen);
			screen = Run(d, "item categorySliderList 2");
			Assert.Contains("page 2 of 3", screen);
			Assert.Contains("tvName TextView \"Mona Fares\"", screen);
			// The second doctor in the category's list opens a colleague's profile.
			Assert.StartsWith("activity DoctorProfileColleagueViewActivity \"Yousef Darwish\"", Run(d, "item recyclerView 1"));
		}

		[Fact]
		public void TheBrowserTutorialShowsOnTheTabsFirstVisitOnceUntilAskedAgain()
		{
			var d = App.SignedIn();
			Assert.Contains("tv_content TextView \"Find colleagues by medical category.\"", Run(d, "tab 3"));
			// Seven taps on the tutorial text move it to its last page.
			for (int i = 0; i < 7; i++)
				d.Run("tap tv_content");
			Assert.Contains("tv_content TextView \"You are ready to browse.\"", d.Screen());
			// One more tap closes it, and neither leaving and returning to the tab nor a reload
			// followed by a wait of 1100 ms brings it back.
			Assert.DoesNotContain("tv_content", Run(d, "tap tv_content", "tab 0", "tab 3", "menu menu_reload", "wait 1100"));
			// The Help menu item shows the tutorial again from its first page.
			Assert.Contains("tv_content TextView \"Find colleagues by medical category.\"", Run(d, "menu menu_info"));
		}

		[Fact]
		public void SeeAllListsTheCategorysDoctorsAndOpensOne()
		{
			var d = App.SignedIn();
			// See All opens the full list for the second category.
			var screen = Run(d, "tab 3", "item categorySliderList 1", "tap btnSeeAll");
			Assert.StartsWith("activity DoctorCategoryListActivity \"Children and Women\"", screen);
			var names = screen.Split('\n').Where(l => l.Trim().StartsWith("tvName ")).Select(l => l.Split('"')[1]).ToList();
			// Only the relative order of two seeded names is checked, so extra doctors in the list
			// do not change the outcome.
			Assert.True(names.IndexOf("Dr. Huda Salem") >= 0 && names.IndexOf("Dr. Huda Salem") < names.IndexOf("Dr. Lina Mansour"));
			Assert.StartsWith("activity DoctorProfileColleagueViewActivity \"Lina Mansour\"", Run(d, "tap \"Dr. Lina Mansour\""));
		}

		[Fact]
		public void ARecommendationShowsAmongTheColleaguesTestimonials()
		{
			var d = App.SignedIn();
			// A unique text lets the test find its own recommendation among any that earlier runs
			// left behind.
			var text = "Recommended " + Guid.NewGuid().ToString("N");
			var screen = Run(d, "tab 3", "item categorySliderList 2", "item recyclerView 1", "tap btn_edit");
			Assert.Contains("tvEntityTitleLabel TextView \"Write your recommendation\"", screen);
			// After saving, a pull on the colleague's profile reloads it, and the new testimonial
			// shows under the signed-in doctor's name.
			screen = Run(d, "type etEntityValue " + text, "tap btnSave", "pull store_house_ptr_frame");
			Assert.Contains("toast \"Your recommendation was sent\"", screen);
			Assert.Contains("tvRecommenderName TextView \"Dr. Sami Haddad\"", screen);
			Assert.Contains($"tvRecommenderText TextView \"{text}\"", screen);
		}

		[Fact]
		public async Task OnlyTheDoctorEditsTheProfileAndNobodyRecommendsThemselves()
		{
			// Signs in as doctor2, whose session the BLL calls below use.
			await BLL.Login(null, "doctor2", "Passw0rd!");
			// Each call must throw WebServiceException; the helper returns that exception's HTTP
			// status code.
			async Task<int> Status(Func<Task> call) => (await Assert.ThrowsAsync<WebServiceException>(call)).StatusCode;
			// Editing or deleting in doctor 1's profile gives 403, as does doctor 2 recommending
			// doctor 2; a blank value gives 400 and an unknown doctor id gives 404, while loading
			// doctor 1 succeeds.
			Assert.Equal(403, await Status(() => BLL.UpdateOrInsertProfileSectionItem(DoctorProfileSectionTypesDTO.Languages, EditModeDto.New, 1, null, "French")));
			Assert.Equal(403, await Status(() => BLL.UpdateOrInsertProfileSectionItem(DoctorProfileSectionTypesDTO.Recommendations, EditModeDto.New, 2, null, "Me!", "", 2)));
			Assert.Equal(403, await Status(() => BLL.DeleteProfileSectionItem(DoctorProfileSectionTypesDTO.AboutMe, 1, 1)));
			Assert.Equal(400, await Status(() => BLL.UpdateOrInsertProfileSectionItem(DoctorProfileSectionTypesDTO.Languages, EditModeDto.New, 2, null, " ")));
			Assert.Equal(404, await Status(() => BLL.LoadDoctorProfile(101)));
			Assert.Equal(1, (await BLL.LoadDoctorProfile(1)).Result.Id);
		}

		[Fact]
		public async Task ListingsKeepToTheirCategoryBestRatedFirst()
		{
			await BLL.Login(null, "doctor2", "Passw0rd!");
			var general = (await BLL.GetMedicalCategories()).Result.Single(c => c.Id == 1).Doctors;
			// Ids under 100 are the seeded doctors; the filter drops higher ids, such as the 9000
			// range that the password reset test adds.
			Assert.Equal(new[] { 1, 11, 15 }, general.Select(d => d.Id).Where(id => id < 100));
			// The whole category list must already be in descending order of rating.
			Assert.Equal(general.Select(d => d.Rating).OrderByDescending(r => r), general.Select(d => d.Rating));
			var women = (await BLL.GetDoctorsListings(2)).Result;
			Assert.Equal(new[] { 12, 2 }, women.Select(d => d.Id).Where(id => id < 100));
			// Every doctor in listing 2 has primary specialty 3 or 4.
			Assert.All(women, d => Assert.Contains(d.PrimarySpecialtyId, new[] { 3, 4 }));
			Assert.Equal("#FF9800", (await BLL.GetDoctorsListings(1)).Result.Single(d => d.Id == 11).AvailabilityStatusColor);
		}

		[Fact]
		public void DoctorsNamesTakeTheTitleOnlyWhenDesignatedAndAsked()
		{
			// The title appears only when the seventh argument is true and the optional eighth
			// keeps its default; the last case passes null Arabic names and still gets the English
			// name.
			Assert.Equal("Dr. Sami Haddad", Globalization.GetLocalizedDoctorName("Sami", "سامي", "Haddad", "حداد", 1, 1, true));
			Assert.Equal("Sami Haddad", Globalization.GetLocalizedDoctorName("Sami", "سامي", "Haddad", "حداد", 1, 1, true, false));
			Assert.Equal("Mona Fares", Globalization.GetLocalizedDoctorName("Mona", null, "Fares", null, 14, 6, false));
		}
	}
}
