namespace RalroLix.Droid.Core
{
    /// <summary>
    /// An enum that represents the Profile Section Types
    /// </summary>
    public enum DoctorProfileSectionTypes
    {
        /// <summary>
        /// The about me.
        /// </summary>
        AboutMe,

        /// <summary>
        /// The specialties.
        /// </summary>
        Specialties,

        /// <summary>
        /// The education.
        /// </summary>
        Education,

        /// <summary>
        /// The jobs.
        /// </summary>
        Jobs,

        /// <summary>
        /// The experience.
        /// </summary>
        Experience,

        /// <summary>
        /// The awards.
        /// </summary>
        Awards,

        /// <summary>
        /// The affiliations.
        /// </summary>
        Affiliations,

        /// <summary>
        /// The practice.
        /// </summary>
        Practice,

        /// <summary>
        /// The recommendations.
        /// </summary>
        Recommendations,

        /// <summary>
        /// The languages.
        /// </summary>
        Languages,

        /// <summary>
        /// The publications.
        /// </summary>
        Publications,

        /// <summary>
        /// The photo.
        /// </summary>
        Photo,

        /// <summary>
        /// The media intro.
        /// </summary>
        MediaIntro,
        
        /// <summary>
        /// The availability.
        /// </summary>
        Availability
    }
}
