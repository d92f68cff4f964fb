/*
 * Base for view models whose navigation parameter arrives as a JSON string, turned into TInit by
 * the registered converter and handed to RealInit.
 */
using MvvmCross.Platform;
using MvvmCross.Platform.Platform;

namespace CyveNix.Core.ViewModels.Customers
{
    public abstract class BaseSerializeViewModel<TInit> : BaseViewModel
    {		
		protected abstract void RealInit(TInit parameter, bool ForShow = false);

		public void Init(string parameter, bool ForShow = false)
		{
			// A null parameter skips deserializing, so RealInit is not called.
			if (parameter != null)
			{
				TInit real_parameter = Mvx.Resolve<IMvxJsonConverter>().DeserializeObject<TInit>(parameter);
				RealInit(real_parameter, ForShow);
			}
		}
	
        
    }
}
