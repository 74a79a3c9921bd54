using System;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;

namespace GSClientSecurityCommon
{
    /// <summary>
    /// A client's channel that makes every call without the caller's synchronization context and puts
    /// the context back afterwards. Mono's WCF HTTP channel completes a blocking request through
    /// callbacks that can wait for that context, which on a screen is the UI thread blocked in the call.
    /// </summary>
    internal class ChannelWithoutSynchronizationContext<TChannel> : RealProxy, IRemotingTypeInfo
    {
        private readonly object channel;

        private ChannelWithoutSynchronizationContext(TChannel channel) : base(typeof(TChannel))
        {
            this.channel = channel;
        }

        public static TChannel Wrap(TChannel channel)
        {
            return (TChannel)new ChannelWithoutSynchronizationContext<TChannel>(channel).GetTransparentProxy();
        }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            var context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                var args = call.Args;
                var result = call.MethodBase.Invoke(channel, args);
                return new ReturnMessage(result, args, args.Length, call.LogicalCallContext, call);
            }
            catch (TargetInvocationException e)
            {
                return new ReturnMessage(e.InnerException, call);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        public string TypeName { get; set; }

        // The client casts its channel to IClientChannel and the other interfaces the real channel has.
        public bool CanCastTo(Type fromType, object o)
        {
            return fromType.IsInstanceOfType(channel);
        }
    }
}
