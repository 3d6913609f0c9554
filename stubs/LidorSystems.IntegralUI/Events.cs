// Stand-in for the third-party control library LidorSystems.IntegralUI: the event types that src/ handles.
using System;
using System.ComponentModel;

namespace LidorSystems.IntegralUI {
   public delegate void ObjectClickEventHandler(object sender, ObjectClickEventArgs e);

   public delegate void ObjectCancelEventHandler(object sender, ObjectCancelEventArgs e);

   public class ObjectClickEventArgs : EventArgs {
      internal ObjectClickEventArgs(object obj) {
         this.Object = obj;
      }

      public object Object { get; private set; }
   }

   public class ObjectCancelEventArgs : CancelEventArgs {
      internal ObjectCancelEventArgs(object obj) {
         this.Object = obj;
      }

      public object Object { get; private set; }
   }
}
