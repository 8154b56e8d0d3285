// The app's files name the core's classes as Core.X (Core.BLL, Core.Globalization) from namespace RalroLix.DoctorApp.Droid.
global using Core = RalroLix.Droid.Core;
