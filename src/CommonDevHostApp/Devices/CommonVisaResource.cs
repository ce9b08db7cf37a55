/*
 * Wraps one NI-VISA message-based session to an instrument behind open, close, write, read and
 * query calls. Open connects through the local resource manager and sets IsOk. Close disposes the
 * session and clears IsOk, and Dispose calls Close. Write, Read and Query act only while a session
 * exists, and otherwise return false or null.
 */
using NationalInstruments.VisaNS;
using System;

namespace CommonDevHostApp.Devices
{
    public class CommonVisaResource : IDisposable
    {
        private MessageBasedSession mbSession;
        public string ResourceHandle;

        public bool IsOk { get; set; }

        public CommonVisaResource() : base()
        {
            IsOk = false;
        }

        public void Dispose()
        {
            Close();
        }

        public virtual bool Open(string ResourceHandle)
        {
            // An open resource returns true without reopening, even for a different handle, so
            // call Close first to switch instruments.
            if (IsOk) return true;
            else
            {
                this.ResourceHandle = ResourceHandle;
                // A session left over while IsOk is false is released before a new one is opened.
                if (mbSession != null)
                    Close();
                mbSession = (MessageBasedSession)ResourceManager.GetLocalManager().Open(this.ResourceHandle);
                if (mbSession != null)
                {
                    IsOk = true;
                    return true;
                }
                else
                {
                    IsOk = false;
                    return false;
                }
            }

        }

        public virtual bool Close()
        {
            if (mbSession != null)
            {
                // Errors while disposing are swallowed, so Close returns true and leaves the
                // object closed.
                try
                {
                    mbSession.Dispose();
                    mbSession = null;
                }
                catch (System.Exception)
                {
                }
                finally
                {
                    mbSession = null;
                }
            }
            IsOk = false;
            return true;
        }

        public virtual bool Write(string command)
        {
            if (mbSession != null)
            {
                mbSession.Write(command);
                return true;
            }
            else
                return false;
        }
        public virtual string Read()
        {
            if (mbSession != null)
            {
                return mbSession.ReadString();
            }
            else
                return null;
        }

        public virtual string Query(string command)
        {
            if (mbSession != null)
            {
                // Writes and then reads on the same session, so the string returned is the reply
                // that follows this command.
                mbSession.Write(command);
                return mbSession.ReadString();
            }
            else
                return null;
        }
    }
}
