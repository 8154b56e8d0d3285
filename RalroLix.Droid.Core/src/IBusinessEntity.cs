/*
 * Contract for an entity identified by a settable integer Id.
 */
namespace RalroLix.Droid.Core
{
    public interface IBusinessEntity
    {
        int Id { get; set; }
    }
}
