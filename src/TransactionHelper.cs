/*
 * Shares one transaction on the active document's database among overlapping helpers: the first
 * helper created starts it, and that same helper commits it when disposed.
 */
using System;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

using AcAp = Autodesk.AutoCAD.ApplicationServices.Application;
using TransactionManager = Autodesk.AutoCAD.DatabaseServices.TransactionManager;
using Autodesk.AutoCAD.Runtime;

internal class TransactionHelper : IDisposable
{
  private bool existingTr = false;
  /// <summary>
  /// Static, so every helper sees the same transaction until the owning helper's Dispose clears it.
  /// </summary>
  private static Transaction tr = null;

  public TransactionHelper()
  {
    if (tr == null)
    {
      Document doc = AcAp.DocumentManager.MdiActiveDocument;
      TransactionManager tm = doc.Database.TransactionManager;
      tr = tm.StartTransaction();
    }
    else
    {
      this.existingTr = true;
    }
  }

  /// <summary>
  /// Gets a reference to the current transaction.
  /// </summary>
  public Transaction CurTransaction
  {
    get { return tr; }
  }

  public void Dispose()
  {
    // Helpers created while a transaction was already open leave the commit to the helper that
    // started it.
    if (this.existingTr) { return; }
    tr.Commit();
    tr.Dispose();
    tr = null;
  }
}
