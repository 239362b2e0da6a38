/*
 * Builds configuration views from a string key, either freshly or through a static reuse cache.
 * The config-driven GetView looks the key up in viewCellMappings, then either hands back a free
 * cached view for that key or constructs and caches a new one. It may then run a named
 * UICustomization method on the view by reflection. Views stay flagged in use until
 * InvalidateCache frees them all, so a screen's views can only be reused after that call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using NordeTor.UI.ViewCells.Config;
using NordeTor.UI.ViewModels;
using NordeTor.UI.Views.SensorConfiguration;
using LorraVex;
using LorraVex.Devices.Properties;
using Xamarin.Forms;

namespace NordeTor.UI.Utilities.DynamicUI
{
	public class UIFactory
	{
		/// <summary>
		/// One shared instance on which every reflected customization method is invoked.
		/// </summary>
		private static UICustomization _customization = new UICustomization();

		/// <summary>
		/// Entries are never removed, only flagged free or in use, and are matched by the config
		/// Type string.
		/// </summary>
		static List<CachedView> viewCache = new List<CachedView>();

		static Dictionary<string, Type> viewCellMappings = new Dictionary<string, Type>
		{
			{"Entry",        typeof(TextEntryConfigViewCell)},
			{"LoggingInterval", typeof(LoggingIntervalViewCell)},
			{"OnOffSwtich", typeof(SwitchViewCell)},
			{"SensorConfig", typeof(SensorConfigViewCell)},
			{"WaterDensity", typeof(WaterDensityConfigViewCell)},
            {"Default",      typeof(InfoConfigViewCell)},
			{"CO2AltitudeConfig",      typeof(CO2AltituteConfigView)},
			{"DynamicSensorConfig",      typeof(DynamicSensorConfigView)},
			{"RadioSelection", typeof(RadioButtonsViewCell)},
			{"StaticInfo", typeof(StaticInfoViewCell)},
			{"NetworkSettings", typeof(NetworkSettingsConfigViewCell)},
			{"WiFiConfig", typeof(WiFiConfigViewCell)},
			{"EthernetConfig", typeof(EthernetConfigViewCell)}
		};

		public static void InvalidateCache()
		{
			// Frees every cached view for reuse and tears it down, along with its view model when
			// the binding context is a ConfigViewCellViewModel.
			viewCache.ForEach((v) =>
			{
				v.IsBeingUsed = false;
                (v.View as BaseConfigViewCell).TakeDown();
                (v.View.BindingContext as ConfigViewCellViewModel)?.Takedown();
			});
		}

		public static ContentView GetView(string key)
		{
            Type type = null;
            // Unknown keys yield null; known ones are built with a parameterless constructor and
            // are never cached.
            viewCellMappings.TryGetValue(key, out type);

            ContentView retVal = null;
            if (type != null)
            {
                retVal = Activator.CreateInstance(type) as ContentView;
            }

            return retVal;
		}
        
		public static ContentView GetView(Dictionary<string, object> config, List<PropertyEntry> property)
		{
			try
			{ 
				Type type = null;
				viewCellMappings.TryGetValue((string)config["Type"], out type);
				var viewType = (string)config["Type"];
				// Example: two "Entry" requests with no InvalidateCache between them create two
				// views; after invalidating, the next request reuses the first.
				var cachedView = viewCache.FirstOrDefault((v) => v.Type == viewType && !v.IsBeingUsed);
				if (cachedView != null)
				{
					cachedView.IsBeingUsed = true;
					if (config.ContainsKey("CustomizationMethod"))
					{
						CustomizeView(cachedView.View, property, config["CustomizationMethod"].ToString());
					}
					(cachedView.View as BaseConfigViewCell)?.UpdateConfigAndPropertyEntry(config, property);
					return cachedView.View;
				}

				ContentView retVal = null;
				if (type != null)
				{
					retVal = Activator.CreateInstance(type, new object[] { config, property }) as ContentView;
				}
				else
				{
					// Unmapped types fall back to Default yet are cached under their own Type
					// string; if Default was cleared, this lookup throws and the method returns
					// null.
					retVal = Activator.CreateInstance(viewCellMappings["Default"], new object[] { config, property }) as ContentView;
				}
				viewCache.Add(new CachedView{ Type = viewType, IsBeingUsed = true, View = retVal});

                if (config.ContainsKey("CustomizationMethod"))
                {
                    CustomizeView(retVal, property, config["CustomizationMethod"].ToString());
                }

                return retVal;
			}
			catch (Exception ex)
			{
				// Any failure, such as a missing "Type" key or an unknown customization method, is
				// logged and yields null.
				NorsaFen.Current.Logger.Information($"UIFactory => {property.ToString()}" + ex.ToString() + "\n" + ex.InnerException?.ToString());
			}

			return null;
		}

		static void CustomizeView(ContentView view, List<PropertyEntry> _property, string methodName)
		{
			Type t = typeof(UICustomization);

			var method = t.GetRuntimeMethod(methodName, new[] {typeof(ContentView), typeof(List<PropertyEntry>)});
			if (method == null)
			{
				throw new Exception("No method named => " + methodName + " found on type " + t.ToString());
			}

			method.Invoke(_customization, new object[] { view, _property });
		}

		public static void SetViewCellMappings(Dictionary<string, Type> newViewCellMappings, bool clearExistingsMappings = true)
		{
			// By default the table is replaced; otherwise existing keys win over duplicates.
			// Cached views are untouched and keep being reused.
			if (clearExistingsMappings) viewCellMappings.Clear();

			foreach(var kvp in newViewCellMappings)
			{
				if (viewCellMappings.ContainsKey(kvp.Key))
				{
					continue;
				}

				viewCellMappings.Add(kvp.Key, kvp.Value);
			}
		}

		class CachedView
		{
			public ContentView View { get; set; }
			public string Type { get; set; }
			public bool IsBeingUsed { get; set; }
		}
	}
}
