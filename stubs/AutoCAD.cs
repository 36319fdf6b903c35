// Stands in for the AutoCAD host; holds only the members that src/ calls.
namespace Autodesk.AutoCAD.Geometry { }
namespace Autodesk.AutoCAD.Runtime { }

namespace Autodesk.AutoCAD.ApplicationServices
{
  public static class Application
  {
    public static DocumentManager DocumentManager { get; } = new();
  }

  public class DocumentManager
  {
    public Document MdiActiveDocument { get; } = new();
  }

  public class Document
  {
    public DatabaseServices.Database Database { get; } = new();
  }
}

namespace Autodesk.AutoCAD.DatabaseServices
{
  public class Database
  {
    public TransactionManager TransactionManager { get; } = new();
  }

  public class TransactionManager
  {
    public Transaction StartTransaction() { return new Transaction(); }
  }

  public class Transaction : System.IDisposable
  {
    public bool IsCommitted { get; private set; }
    public bool IsDisposed { get; private set; }
    public void Commit() { this.IsCommitted = true; }
    /// <summary>
    /// Only sets a flag in this stub; in AutoCAD, disposing an uncommitted transaction aborts it.
    /// </summary>
    public void Dispose() { this.IsDisposed = true; }
  }
}
