/*
 * Remoting object whose DataTrance call raises OnTrance for any subscribed handlers, each given a
 * new empty EventArgs.
 */
using System;
using System.Runtime.Remoting.Lifetime;

namespace RemoteTranceObject {
    public class ProcessIPC : MarshalByRefObject {
        public int dummy { get; set; }
        public event CallEventHandler OnTrance;
        public delegate void CallEventHandler(EventArgs e);

        public override object InitializeLifetimeService() {
            ILease ret = base.InitializeLifetimeService() as ILease;

            // In .NET Remoting, an initial lease time of zero means the lease never expires.
            if (ret.CurrentState == LeaseState.Initial) {
                ret.InitialLeaseTime = TimeSpan.Zero;
            }

            return ret;
        }

        public void DataTrance() {
            if (OnTrance != null) {
                OnTrance(new EventArgs());
            }
        }
    }
}
