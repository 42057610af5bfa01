/*
 * Owns one SecureString and disposes it on Dispose, or when reset swaps in another instance;
 * release returns it undisposed, giving ownership to the caller.
 */
using System;
using System.Security;

namespace SecureHandles {
  internal class SecureStringHandle : IDisposable
  {
    public SecureStringHandle(SecureString _ptr) { m_handle = _ptr; }
    public SecureStringHandle() { m_handle = null; }

    public SecureString GetHandle() { return m_handle; }

    public void reset(SecureString _new_ptr) {
      SecureString _old_ptr = m_handle;
      // Comparing references first keeps reset with the held instance from disposing the string it
      // keeps.
      if (_old_ptr != _new_ptr) {
        if (_old_ptr != null) {
          _old_ptr.Dispose();
        }
        m_handle = _new_ptr;
      }
    }

    public SecureString release() {
      SecureString _old_ptr = m_handle;
      // Clearing the field keeps a later Dispose from disposing the returned string.
      m_handle = null;
      return _old_ptr;
    }

    private bool valid() { return (m_handle != null); }

    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (m_handle != null)
        {
          m_handle.Dispose();
        }
      }
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }

    private SecureString m_handle;
  }
}
