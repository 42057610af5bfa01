/*
 * Exercises SecureStringHandle ownership: disposing it or resetting it to another SecureString
 * disposes the held one, while release hands the string out so a later Dispose leaves it usable.
 * Also checks Strings.Get lookups, which yield null for unknown keys.
 */
using System;
using System.Security;
using LanviVan;
using SecureHandles;
using Xunit;

public class Tests {
  /// <summary>
  /// A fresh one-character string each call, so a Length of 1 proves it is still alive.
  /// </summary>
  static SecureString Secret() { var s = new SecureString(); s.AppendChar('x'); return s; }

  [Fact]
  public void DisposeFreesTheHeldString() {
    var s = Secret();
    var h = new SecureStringHandle(s);
    Assert.Same(s, h.GetHandle());
    h.Dispose();
    Assert.Throws<ObjectDisposedException>(() => s.Length);
  }

  [Fact]
  public void ResetDisposesOnlyAnotherString() {
    var a = Secret();
    var b = Secret();
    var h = new SecureStringHandle(a);
    // Resetting to the string already held must not dispose it.
    h.reset(a);
    Assert.Equal(1, a.Length);
    h.reset(b);
    Assert.Throws<ObjectDisposedException>(() => a.Length);
    Assert.Same(b, h.GetHandle());
  }

  [Fact]
  public void ReleaseHandsOwnershipOn() {
    var s = Secret();
    var h = new SecureStringHandle(s);
    Assert.Same(s, h.release());
    h.Dispose();
    // After release, Dispose no longer touches s.
    Assert.Equal(1, s.Length);
  }

  [Fact]
  public void GetReadsEmbeddedStrings() {
    Assert.Equal("User name", Strings.Get("UserName"));
    Assert.Equal("Password", Strings.Get("Password"));
    Assert.Null(Strings.Get("Missing"));
  }
}
