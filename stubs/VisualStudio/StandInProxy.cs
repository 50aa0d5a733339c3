// Stands in for the COM wrappers through which a program talks to Visual Studio's automation objects
// (EnvDTE, EnvDTE80): one RealProxy answers each interface call by calling the public member of the same
// name on a plain object (StandInObject) that keeps the state, and can be cast to each interface that
// object names. A member the stand-in does not have answers NotImplementedException.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace VisualStudio
{
    public abstract class StandInObject
    {
        private readonly Type[] _interfaces;
        private object _proxy;

        protected StandInObject(params Type[] interfaces)
        {
            this._interfaces = interfaces;
        }

        /// <summary>
        /// The object as the program sees it: a transparent proxy castable to the interfaces named.
        /// </summary>
        public object Proxy
        {
            get { return this._proxy ?? (this._proxy = new StandInProxy(this).GetTransparentProxy()); }
        }

        private sealed class StandInProxy : RealProxy, IRemotingTypeInfo
        {
            private readonly StandInObject _target;

            public StandInProxy(StandInObject target)
                : base(target._interfaces[0])
            {
                this._target = target;
            }

            public string TypeName { get; set; }

            public bool CanCastTo(Type fromType, object o)
            {
                return this._target._interfaces.Any(fromType.IsAssignableFrom);
            }

            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)msg;
                MethodInfo method = this._target.GetType().GetMethod(call.MethodName, BindingFlags.Public | BindingFlags.Instance);
                if (method == null)
                {
                    return new ReturnMessage(new NotImplementedException($"The Visual Studio stand-in has no '{call.MethodName}'."), call);
                }

                try
                {
                    object result = method.Invoke(this._target, call.Args);
                    StandInObject standIn = result as StandInObject;
                    return new ReturnMessage(standIn != null ? standIn.Proxy : result, null, 0, call.LogicalCallContext, call);
                }
                catch (TargetInvocationException ex)
                {
                    return new ReturnMessage(ex.InnerException, call);
                }
            }
        }
    }
}
