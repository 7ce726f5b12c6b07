namespace Dashboard.Backend.DAL.Entity
{
    /// <summary>
    /// Marks the classes that are stored as rows.
    /// </summary>
    public interface IEntity
    {
    }
}
