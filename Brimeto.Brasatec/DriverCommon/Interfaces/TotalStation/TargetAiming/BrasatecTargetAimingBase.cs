/*
 * Abstract base for a total station's target aiming interface. A derived class supplies the list
 * of supported parameter types, creates parameters and implements the synchronous get and set. The
 * base wraps those synchronous calls in Begin/End pairs through AsyncHelper. The Begin overloads
 * without a state argument pass null as the state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.TargetAiming
{
	public abstract class BrasatecTargetAimingBase : IBrasatecTargetAimingBeta
	{
		public InterfaceType InterfaceType => InterfaceTypeTotalStation.TargetAiming;

		public abstract IEnumerable<TargetAimingParameterType> ListSupportedParameterTypes();

		/// <summary>
		/// Calls ListSupportedParameterTypes again on every check and searches it linearly, so the
		/// answer follows whatever the override returns at that moment.
		/// </summary>
		public virtual bool IsSupported(TargetAimingParameterType type)
		{
			return ListSupportedParameterTypes().Contains(type);
		}

		public abstract ITargetAimingParameter CreateParameter(TargetAimingParameterType parameterType);

		public virtual IAsyncResult BeginSetTargetAimingParameter(ITargetAimingParameter parameter, AsyncCallback callback, object state)
		{
			// The cast selects the BeginMethod overload that takes a one-argument action. The
			// returned IAsyncResult must later be handed to EndSetTargetAimingParameter.
			return AsyncHelper.BeginMethod((Action<ITargetAimingParameter>)SetTargetAimingParameter, parameter, callback, state);
		}

		public virtual IAsyncResult BeginSetTargetAimingParameter(ITargetAimingParameter parameter, AsyncCallback callback)
		{
			return BeginSetTargetAimingParameter(parameter, callback, null);
		}

		public virtual void EndSetTargetAimingParameter(IAsyncResult asyncResult)
		{
			AsyncHelper.EndMethod(asyncResult);
		}

		public abstract void SetTargetAimingParameter(ITargetAimingParameter parameter);

		public virtual IAsyncResult BeginGetTargetAimingParameter(TargetAimingParameterType parameter, AsyncCallback callback, object state)
		{
			return AsyncHelper.BeginMethod((Func<TargetAimingParameterType, ITargetAimingParameter>)GetTargetAimingParameter, parameter, callback, state);
		}

		public virtual IAsyncResult BeginGetTargetAimingParameter(TargetAimingParameterType parameter, AsyncCallback callback)
		{
			return BeginGetTargetAimingParameter(parameter, callback, null);
		}

		public virtual ITargetAimingParameter EndGetTargetAimingParameter(IAsyncResult asyncResult)
		{
			// Returns the parameter that GetTargetAimingParameter produced for the matching Begin
			// call.
			return AsyncHelper.EndMethod<ITargetAimingParameter>(asyncResult);
		}

		public abstract ITargetAimingParameter GetTargetAimingParameter(TargetAimingParameterType parameter);
	}
}
