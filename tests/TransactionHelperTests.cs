/*
 * Checks that a helper created while another is live reuses its transaction, that only disposing
 * the outer helper commits and disposes it, and that a later helper starts a new, uncommitted one.
 */
using Xunit;

public class TransactionHelperTests
{
  [Fact]
  public void NestedHelpersShareTheTransactionTheOuterOneCommits()
  {
    var outer = new TransactionHelper();
    var inner = new TransactionHelper();
    var tr = outer.CurTransaction;
    Assert.Same(tr, inner.CurTransaction);
    inner.Dispose();
    Assert.False(tr.IsCommitted || tr.IsDisposed);
    outer.Dispose();
    Assert.True(tr.IsCommitted && tr.IsDisposed);
    using var next = new TransactionHelper();
    Assert.NotSame(tr, next.CurTransaction);
    Assert.False(next.CurTransaction.IsCommitted);
  }
}
