/*
 * Builds a name-keyed PropertyDictionary from YAML metadata embedded in the assembly as manifest
 * resources, turning each YAML item into a PropertyEntry with a typed PropertyValue.
 * ParseLoggerYamlFile and ParseSensorYamlFile only turn a short file name into a resource name and
 * hand off to ParseYamlFile. ParseYamlFile walks an optional source list, which can parse each
 * named file once more, one level deep, and then the configurable, static, realtime, sensors and
 * sensordefs lists under properties. ManufacturePropertyEntry builds one entry per YAML mapping,
 * and the Convert and option helpers turn its strings into typed values and option trees. Every
 * result goes through AddToProperties into the one dictionary held by the instance, so repeated or
 * nested parses accumulate into, and return, that same object.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using System.IO;
using System.IO.IsolatedStorage;
using LorraVex.Logs;
using YamlDotNet.RepresentationModel;
using LorraVex.Sensors;
using LorraVex.Devices.Properties;
using LorraVex.Devices;

namespace LorraVex.Utilities
{
    /// <summary>
    /// One instance owns one growing dictionary, so a new parser is needed to start from an empty
    /// result rather than one that already holds other files' entries.
    /// </summary>
    public class PropertyParser
    {
        /// <summary>
        /// Result shared by every parse call on this instance. ParseYamlFile returns this same
        /// object even when loading fails, so callers see everything parsed so far, not just the
        /// latest file.
        /// </summary>
        private PropertyDictionary properties;

        /// <summary>
        /// Receives the Debug, Verbose and Error messages for each parsing step; the two
        /// Console.WriteLine calls below bypass it.
        /// </summary>
        private readonly ILogger _logger;

        // telnotroDevice being passed in may be NULL
        public PropertyParser(ILogger logger, Device telnotroDevice)
        {
            // assign good logger... 
            _logger = logger;

            // Created before any parse so the device entries below and all later YAML entries
            // share one dictionary.
            properties = new PropertyDictionary();
            // With no device the dictionary starts empty and only YAML entries fill it.
            if (telnotroDevice != null)
            {
                // Seeding with the device's serial number, model number and name means YAML
                // entries with those names later update these PropertyEntry objects in place
                // through AddToProperties instead of adding new ones; a null result is dropped
                // there.
                AddToProperties(telnotroDevice.GetProperty("SerialNumber"));
                AddToProperties(telnotroDevice.GetProperty("ModelNumber"));
                AddToProperties(telnotroDevice.GetProperty("DeviceName"));
            };
            _logger.Debug($"PropertyParser: constructed");
        }

        /// <summary>
        /// Resolves IUtilityService from NorsaFen.Current with an empty-string key and blocks the
        /// calling thread on the GetDefaultPath task through Result; the method body contains no
        /// await.
        /// </summary>
        private async Task<string> GetFilePath()
        {
            return NorsaFen.Current.GetInstance<IUtilityService>("").GetDefaultPath().Result;

        }

        /// <summary>
        /// Maps a short name to a resource under the device metadata namespace, e.g. Model1 and
        /// Model1.yml both become LorraVex.Devices.Metadata.Model1.yml. The suffix test is
        /// case-sensitive, so Model1.YML gets a second extension.
        /// </summary>
        public PropertyDictionary ParseLoggerYamlFile(string fileName, bool recursion)
        {
            var extendedFileName = fileName;
            if (!extendedFileName.EndsWith(".yml"))
                extendedFileName = fileName + ".yml";
            var filePath = "LorraVex.Devices.Metadata." + extendedFileName;

            return ParseYamlFile(filePath, recursion);
        }

        /// <summary>
        /// Same mapping as ParseLoggerYamlFile but under the sensor metadata namespace. Nested
        /// source entries found while parsing a sensor file still resolve through
        /// ParseLoggerYamlFile, under the device namespace.
        /// </summary>
        public PropertyDictionary ParseSensorYamlFile(string fileName, bool recursion)
        {
            var extendedFileName = fileName;
            if (!extendedFileName.EndsWith(".yml"))
                extendedFileName = fileName + ".yml";
            var filePath = "LorraVex.Sensors.Metadata." + extendedFileName;

            return ParseYamlFile(filePath, recursion);
        }

        /// <summary>
        /// Expects a full manifest resource name. Loads the first YAML document, then handles the
        /// optional source list and the properties mapping. Each section has its own try, so a
        /// missing or malformed section is logged and skipped without stopping the next one. Within
        /// a section, an exception stops at the failing item and keeps the items added before it.
        /// </summary>
        public PropertyDictionary ParseYamlFile(string yamlFileName, bool recursion)
        {
            // Time how long it takes to parse YAML source file
            DateTime parseStart = DateTime.Now;

            // holder for our YAML source data...
            YamlStream yamlData = new YamlStream();

            // Root of the first document; both the source pass and the properties pass read from
            // it.
            YamlMappingNode reader;

            try
            {   // load the embedded resource containing the YAML parse file...
                // Resources are read from the assembly that defines PropertyParser, so the YAML
                // files must be embedded there under names matching the dotted path built by the
                // callers.
                var assembly = typeof(PropertyParser).GetTypeInfo().Assembly;
                Stream stream = assembly.GetManifestResourceStream(yamlFileName);
                // GetManifestResourceStream gives null for an unknown name; throwing here routes
                // that case into the not-found handler below.
                if (stream == null)
                { throw new FileNotFoundException(); };
                TextReader txtStream = new StreamReader(stream);
                // and convert it into our parse data holder
                yamlData.Load(txtStream);
                // Disposing the StreamReader also closes the resource stream it wraps.
                txtStream.Dispose();
            }
            catch (FileNotFoundException ex)
            {
                // A missing resource, or any load or YAML syntax error in the next handler, adds
                // nothing and returns the dictionary as it was.
                _logger.Debug($"ParseYamlFile: File Not Found Exception for file {yamlFileName} caught, ex = {ex.Message}");
                return properties;
            }
            catch (Exception ex)
            {
                _logger.Debug($"ParseYamlFile: General Exception caught, ex = {ex.Message}");
                return properties;
            }

            // Requires at least one document whose root is a mapping; otherwise the index or the
            // cast throws outside every handler and reaches the caller.
            reader = (YamlMappingNode)yamlData.Documents[0].RootNode;

            // Only logs the top-level key names; nothing is read or stored here.
            foreach (var entry in reader.Children)
            {
                _logger.Debug($"ParseYamlFile: Node: {((YamlScalarNode)entry.Key).Value}");
            }

            try
            {
                // source must be a sequence of mappings, each with propName, propType and
                // propValue. A missing key gives KeyNotFoundException and a non-sequence gives
                // InvalidCastException, and both are logged as no source section.
                var sources = (YamlSequenceNode)reader.Children[new YamlScalarNode("source")];
                _logger.Debug($"ParseYamlFile: \"source\" section...");
                foreach (YamlMappingNode source in sources)
                {
                    _logger.Verbose($"ParseYamlFile: \"source\" property = {source.Children[new YamlScalarNode("propName")]}\t{source.Children[new YamlScalarNode("propType")]}\t{source.Children[new YamlScalarNode("propValue")]}");
                    // With recursion on, each propValue is parsed as another device metadata file
                    // with recursion off, so nesting stops after one level and cannot loop. The
                    // return value can be ignored because those entries land in the shared
                    // dictionary. Sources are parsed before this file's properties, so this file's
                    // values win for any repeated names.
                    if (recursion)
                        ParseLoggerYamlFile(source.Children[new YamlScalarNode("propValue")].ToString(), false);
                };
            }
            catch (InvalidCastException)
            {
                // An item inside source that is not a mapping also raises InvalidCastException, so
                // this message covers more than a missing section.
                _logger.Debug($"ParseYamlFile: No source section in file {yamlFileName}");
            }
            catch (KeyNotFoundException)
            {
                _logger.Debug($"ParseYamlFile: No source section in file {yamlFileName}");
            }
            catch (Exception ex)
            {
                _logger.Error($"ParseYamlFile: Caught generic exception = {ex.Message}");
            }

            try
            {
                // properties must be a mapping, and an empty one skips all five categories.
                // Categories run in the fixed order configurable, static, realtime, sensors,
                // sensordefs, so when two categories hold the same name, the later one's value is
                // what AddToProperties leaves on the entry.
                var propertiesSection = (YamlMappingNode)reader.Children[new YamlScalarNode("properties")];
                if (propertiesSection.Children.Count > 0)
                {
                    _logger.Debug($"ParseYamlFile: \"properties\" section...");
                    foreach (var entry in propertiesSection)
                    {
                        // Writes each category key to the console, not to the logger.
                        Console.WriteLine(((YamlScalarNode)entry.Key).Value);
                    };

                    // Check the Configurable section...
                    try
                    {
                        // configurable is a sequence of mappings; the key count of each item
                        // decides whether it is a group or a single property.
                        var configurable = (YamlSequenceNode)propertiesSection.Children[new YamlScalarNode("configurable")];
                        _logger.Debug($"ParseYamlFile: \"configurable\" category...");
                        foreach (YamlMappingNode property in configurable)
                        {
                            // A group is one key whose value is a sequence of property mappings,
                            // e.g. mode: [{propName: a, ...}, {propName: b, ...}], which becomes
                            // one entry named mode whose value is a dictionary with keys a and b.
                            // A plain property with only one key also lands here and then fails
                            // the sequence cast.
                            if (property.Children.Count == 1)
                            {
                                // multiple option
                                _logger.Debug($"ParseYamlFile: Found nested node");
                                // Reads the single key to name the group entry.
                                var thisProperity = property.Children.Keys.GetEnumerator();
                                thisProperity.MoveNext();
                                var propertyName = thisProperity.Current.ToString();
                                // Created with no value and no options; the value is set once the
                                // option dictionary is complete.
                                PropertyEntry pEntry = new PropertyEntry(propertyName, PROPERTY_CATEGORY.CONFIGURABLE, null, null);
                                Dictionary<string, PropertyEntry> options = new Dictionary<string, PropertyEntry>();
                                foreach (var p in property.Children)
                                {
                                    _logger.Debug($"ParseYamlFile: {p.Key}\t{p.Value}");
                                    var optionName = (string)p.Key;
                                    var optionNode = (YamlSequenceNode)p.Value;
                                    foreach (YamlMappingNode typeChoice in (YamlSequenceNode)p.Value)
                                    {
                                        _logger.Verbose($"ParseYamlFile: {typeChoice.Children[new YamlScalarNode("propName")]}\t{typeChoice.Children[new YamlScalarNode("propType")]}");
                                        var option = ManufacturePropertyEntry(typeChoice, PROPERTY_CATEGORY.CONFIGURABLE);
                                        // Options are keyed by their propName. A repeated propName
                                        // in one group makes Dictionary.Add throw, and the general
                                        // handler below logs it, which skips this group and every
                                        // configurable item after it.
                                        options.Add(typeChoice.Children[new YamlScalarNode("propName")].ToString(), option);
                                    }
                                }
                                // The group's value is the option dictionary, tagged
                                // TYPEIDDictionary.
                                pEntry.SetPropertyValue(new PropertyValue(TAG_TYPEID.TYPEIDDictionary, options));
                                AddToProperties(pEntry);
                            }
                            else
                            {
                                // single choice
                                _logger.Verbose($"ParseYamlFile: {property.Children[new YamlScalarNode("propName")]}\t{property.Children[new YamlScalarNode("propType")]}");
                                // A single property must carry propName, propType and propValue;
                                // an options sequence is optional.
                                var option = ManufacturePropertyEntry(property, PROPERTY_CATEGORY.CONFIGURABLE);
                                AddToProperties(option);
                            }
                        };
                    }
                    catch (InvalidCastException)
                    {
                        // Items in configurable that are not mappings also end here, not only a
                        // non-sequence section.
                        _logger.Debug($"ParseYamlFile: No \"configurable\" properties in file {yamlFileName}");
                    }
                    catch (KeyNotFoundException)
                    {
                        _logger.Debug($"ParseYamlFile: No \"configurable\" category in file {yamlFileName}");
                    }
                    catch (Exception ex)
                    {
                        _logger.Error($"ParseYamlFile: Handling \"configurable\" category, caught generic exception = {ex.Message}");
                    }

                    // Check the Static section...
                    try
                    {
                        _logger.Debug($"ParseYamlFile: \"static\" category...");
                        // static uses the same flat mappings as single configurable items, built
                        // with category STATIC.
                        var staticCategory = (YamlSequenceNode)propertiesSection.Children[new YamlScalarNode("static")];
                        foreach (YamlMappingNode staticProperty in staticCategory)
                        {
                            _logger.Verbose($"ParseYamlFile: {staticProperty.Children[new YamlScalarNode("propName")]}\t{staticProperty.Children[new YamlScalarNode("propType")]}");
                            var staticItem = ManufacturePropertyEntry(staticProperty, PROPERTY_CATEGORY.STATIC);
                            AddToProperties(staticItem);
                        }
                    }
                    catch (InvalidCastException)
                    {

                        _logger.Debug($"ParseYamlFile: No \"static\" properties in file {yamlFileName}");
                    }
                    catch (KeyNotFoundException)
                    {
                        _logger.Debug($"ParseYamlFile: No \"static\" category in file {yamlFileName}");
                    }
                    catch (Exception ex)
                    {
                        _logger.Error($"ParseYamlFile: Handling \"static\" category, caught generic exception = {ex.Message}");
                    }

                    // Check the Realtime section...
                    try
                    {
                        _logger.Debug($"ParseYamlFile: \"realtime\" category...");
                        // realtime items additionally need propSensorName, which
                        // ManufacturePropertyEntry wraps in RealtimeProperties.
                        var realtimeCategory = (YamlSequenceNode)propertiesSection.Children[new YamlScalarNode("realtime")];
                        foreach (YamlMappingNode realtimeProperty in realtimeCategory)
                        {
                            _logger.Verbose($"ParseYamlFile: {realtimeProperty.Children[new YamlScalarNode("propName")]}\t{realtimeProperty.Children[new YamlScalarNode("propType")]}\t{realtimeProperty.Children[new YamlScalarNode("propValue")]}\t{realtimeProperty.Children[new YamlScalarNode("propSensorName")]}");
                            var realtimeItem = ManufacturePropertyEntry(realtimeProperty, PROPERTY_CATEGORY.REALTIME);
                            AddToProperties(realtimeItem);
                        }
                    }
                    catch (InvalidCastException)
                    {

                        _logger.Debug($"ParseYamlFile: No \"realtime\" properties in file {yamlFileName}");
                    }
                    catch (KeyNotFoundException)
                    {
                        _logger.Debug($"ParseYamlFile: No \"realtime\" category in file {yamlFileName}");
                    }
                    catch (Exception ex)
                    {
                        _logger.Error($"ParseYamlFile: Handling \"realtime\" category, caught generic exception = {ex.Message}");
                    }

                    // Check the Sensors section...
                    try
                    {
                        _logger.Debug($"ParseYamlFile: \"sensors\" category...");
                        // Each sensors item describes one channel keyed by channelName. Building
                        // it reads sensor definitions from SensorDefProperties.Instance, not from
                        // the sensordefs handled below.
                        var sensorsSection = (YamlSequenceNode)propertiesSection.Children[new YamlScalarNode("sensors")];
                        foreach (YamlMappingNode sensorType in sensorsSection)
                        {
                            _logger.Verbose($"ParseYamlFile: {sensorType.Children[new YamlScalarNode("channelName")]}\t{sensorType.Children[new YamlScalarNode("sensorOrdinal")]}\t{sensorType.Children[new YamlScalarNode("sensorEnabled")]}\t{sensorType.Children[new YamlScalarNode("sensorName")]}");
                            var sensorType_def = ManufacturePropertyEntry(sensorType, PROPERTY_CATEGORY.SENSOR);
                            AddToProperties(sensorType_def);
                        };
                    }
                    catch (InvalidCastException)
                    {
                        _logger.Debug($"ParseYamlFile: No \"sensors\" properties in file {yamlFileName}");
                    }
                    catch (KeyNotFoundException)
                    {
                        _logger.Debug($"ParseYamlFile: No \"sensors\" section in file {yamlFileName}");
                    }
                    catch (Exception ex)
                    {
                        _logger.Error($"ParseYamlFile: Handling \"sensors\" section, caught generic exception = {ex.Message}");
                    }

                    try
                    {
                        // Each sensordefs item is keyed by sensorName and carries the sensor's bit
                        // sizes, hex ID, flags, unit names and raw range.
                        var sensordefsSection = (YamlSequenceNode)propertiesSection.Children[new YamlScalarNode("sensordefs")];
                        _logger.Debug($"ParseYamlFile: \"sensordefs\" category...");
                        foreach (YamlMappingNode sensorDef in sensordefsSection)
                        {
                            _logger.Verbose($"ParseYamlFile: {sensorDef.Children[new YamlScalarNode("sensorName")]}\t{sensorDef.Children[new YamlScalarNode("HMLoggerServicesName")]}\t{sensorDef.Children[new YamlScalarNode("propType")]}\t{sensorDef.Children[new YamlScalarNode("sensorBitsize")]}\t{sensorDef.Children[new YamlScalarNode("statsBitsize")]}\t{sensorDef.Children[new YamlScalarNode("sensorID")]}\t{sensorDef.Children[new YamlScalarNode("invertedRange")]}\t{sensorDef.Children[new YamlScalarNode("alarmsUseReal")]}\t{sensorDef.Children[new YamlScalarNode("unitsNameUS")]}\t{sensorDef.Children[new YamlScalarNode("unitsNameSI")]}\t{sensorDef.Children[new YamlScalarNode("sensorRangeLowRaw")]}");
                            var sensorDef_def = ManufacturePropertyEntry(sensorDef, PROPERTY_CATEGORY.SENSORDEF);
                            AddToProperties(sensorDef_def);
                        }
                    }
                    catch (InvalidCastException)
                    {
                        _logger.Debug($"ParseYamlFile: No \"sensordefs\" properties in file {yamlFileName}");
                    }
                    catch (KeyNotFoundException)
                    {
                        _logger.Debug($"ParseYamlFile: No \"sensordefs\" section in file {yamlFileName}");
                    }
                    catch (Exception ex)
                    {
                        _logger.Error($"ParseYamlFile: Handling \"sensordefs\" section, caught generic exception = {ex.Message}");
                    }

                };            
            }
            catch (InvalidCastException)
            {
                _logger.Debug($"ParseYamlFile: No \"properties\" section in file {yamlFileName}");
            }
            catch (KeyNotFoundException)
            {
                _logger.Debug($"ParseYamlFile: No \"properties\" section v in file {yamlFileName}");
            }
            catch (Exception ex)
            {
                _logger.Error($"ParseYamlFile: Handling \"properties\" section, caught generic exception = {ex.Message}");
            }

            // Elapsed wall-clock time from DateTime.Now, logged in TimeSpan's default
            // hh:mm:ss.fffffff form.
            TimeSpan parseTime = (DateTime.Now - parseStart);
            _logger.Debug($"ParseYamlFile: Time to parse YAML source file {yamlFileName} was {parseTime.ToString()} seconds");

            // Same object as the field, so entries from nested and earlier parses are included.
            return properties;
        }

        // taking a single yaml mappled node and create a PropertyEntry object from all its yaml components
        private PropertyEntry ManufacturePropertyEntry(YamlMappingNode propertyItem, PROPERTY_CATEGORY propertyCategory)
        {
            // Stays null for SOURCE or any category without a case, and AddToProperties ignores
            // null.
            PropertyEntry pEntry = null;

            switch (propertyCategory)
            {
                // CONFIGURABLE and STATIC share one layout; the category is passed on to the entry
                // unchanged.
                case PROPERTY_CATEGORY.CONFIGURABLE:
                case PROPERTY_CATEGORY.STATIC:
                    _logger.Verbose($"ManufacturePropertyEntry: {propertyItem.Children[new YamlScalarNode("propName")]}\t{propertyItem.Children[new YamlScalarNode("propType")]}\t{propertyItem.Children[new YamlScalarNode("propValue")]}");
                    // Indexing a missing key throws KeyNotFoundException to the calling section
                    // handler, so propName, propType and propValue are all required, even when
                    // propValue is the text null.
                    var propertyName = propertyItem.Children[new YamlScalarNode("propName")];
                    var propertyType = propertyItem.Children[new YamlScalarNode("propType")];
                    var propertyValue = propertyItem.Children[new YamlScalarNode("propValue")];
                    List<PropertyOption> options = null;
                    var optionsKey = new YamlScalarNode("options");
                    // When present, options must be a sequence and becomes a list of
                    // PropertyOption trees; otherwise the entry gets a null options list.
                    if (propertyItem.Children.ContainsKey(optionsKey))
                    {
                        options = ExtractOptions((YamlSequenceNode)propertyItem.Children[optionsKey]);
                    }
                    // The type text picks the tag, and the tag decides how propValue is parsed,
                    // e.g. propType integer with propValue 42 gives TYPEIDInt32 holding 42.
                    TAG_TYPEID tagType = ConvertTagType((string)propertyType);
                    var propValue = ConvertValueToPropertyValue(propertyValue, tagType);
                    pEntry = new PropertyEntry(propertyName.ToString(), propertyCategory,
                        new PropertyValue(tagType, propValue),
                        options);
                    break;
                case PROPERTY_CATEGORY.REALTIME:
                    _logger.Verbose($"ManufacturePropertyEntry: {propertyItem.Children[new YamlScalarNode("propName")]}\t{propertyItem.Children[new YamlScalarNode("propType")]}\t{propertyItem.Children[new YamlScalarNode("propValue")]}\t{propertyItem.Children[new YamlScalarNode("propSensorName")]}");
                    var property_Name = propertyItem.Children[new YamlScalarNode("propName")];
                    var property_Type = propertyItem.Children[new YamlScalarNode("propType")];
                    var property_Value = propertyItem.Children[new YamlScalarNode("propValue")];
                    var sensorName = propertyItem.Children[new YamlScalarNode("propSensorName")];
                    TAG_TYPEID tag_Type = ConvertTagType((string)property_Type);
                    var prop_Value = ConvertValueToPropertyValue(property_Value, tag_Type);
                    // The sensor name is kept as text inside RealtimeProperties; realtime entries
                    // get no options.
                    RealtimeProperties realTimeProperties = new RealtimeProperties(sensorName.ToString());
                    pEntry = new PropertyEntry(property_Name.ToString(), propertyCategory,
                        new PropertyValue(tag_Type, prop_Value), realTimeProperties, null);
                    break;
                // Source items are handled by ParseYamlFile itself, so no entry is built.
                case PROPERTY_CATEGORY.SOURCE:
                    break;
                case PROPERTY_CATEGORY.SENSOR:
                    _logger.Verbose($"ManufacturePropertyEntry: {propertyItem.Children[new YamlScalarNode("channelName")]}\t{propertyItem.Children[new YamlScalarNode("sensorOrdinal")]}\t{propertyItem.Children[new YamlScalarNode("sensorEnabled")]}");
                    // channelName, sensorOrdinal, sensorEnabled and sensorName are required. Each
                    // key checked with ContainsKey below is optional and stays null when absent.
                    var channelName = propertyItem.Children[new YamlScalarNode("channelName")];
                    var sensorOrdinal = propertyItem.Children[new YamlScalarNode("sensorOrdinal")];
                    var sensorEnabled = propertyItem.Children[new YamlScalarNode("sensorEnabled")];
                    var sensor_Name = propertyItem.Children[new YamlScalarNode("sensorName")];
                    var channelType = new YamlScalarNode("type");
                    YamlNode typeValue = null;
                    if (propertyItem.Children.ContainsKey(channelType))
                        typeValue = propertyItem.Children[channelType];
                    var channelEnabled = new YamlScalarNode("channelEnabled");
                    YamlNode enabledValue = null;
                    if (propertyItem.Children.ContainsKey(channelEnabled))
                        enabledValue = propertyItem.Children[channelEnabled];
                    YamlScalarNode checkThisKey = null;
                    YamlNode isInterchangableValue = null;
                    checkThisKey = new YamlScalarNode("isInterchangable");
                    if (propertyItem.Children.ContainsKey(checkThisKey))
                        isInterchangableValue = propertyItem.Children[checkThisKey];
                    YamlNode isDerivedValue = null;
                    checkThisKey = new YamlScalarNode("isDerived");
                    if (propertyItem.Children.ContainsKey(checkThisKey))
                        isDerivedValue = propertyItem.Children[checkThisKey];
                    YamlNode isConfigurableValue = null;
                    checkThisKey = new YamlScalarNode("isConfigurable");
                    if (propertyItem.Children.ContainsKey(checkThisKey))
                        isConfigurableValue = propertyItem.Children[checkThisKey];
                    YamlNode dependantOnValue = null;
                    checkThisKey = new YamlScalarNode("dependantOn");
                    if (propertyItem.Children.ContainsKey(checkThisKey))
                        dependantOnValue = propertyItem.Children[checkThisKey];
                    YamlNode isAdvertisedValue = null;
                    checkThisKey = new YamlScalarNode("isAdvertised");
                    if (propertyItem.Children.ContainsKey(checkThisKey))
                        isAdvertisedValue = propertyItem.Children[checkThisKey];
                    YamlNode orderValue = null;
                    checkThisKey = new YamlScalarNode("order");
                    if (propertyItem.Children.ContainsKey(checkThisKey))
                        orderValue = propertyItem.Children[checkThisKey];
                    YamlNode defaultVisibleValue = null;
                    checkThisKey = new YamlScalarNode("defaultVisible");
                    if (propertyItem.Children.ContainsKey(checkThisKey))
                        defaultVisibleValue = propertyItem[checkThisKey];

                    // sensorOrdinal must parse as a byte, 0 to 255, and sensorEnabled as true or
                    // false in any letter case; anything else throws a format or overflow
                    // exception into the sensors handler.
                    SensorProperties sensorChannelProperties = new SensorProperties(
                                                Byte.Parse(sensorOrdinal.ToString()),
                                                Boolean.Parse(sensorEnabled.ToString()));
                    // Absent flags take defaults: isInterchangable false, isConfigurable true,
                    // isDerived false, isAdvertised true. A present value must still parse as a
                    // boolean.
                    sensorChannelProperties.IsInterchangable = Boolean.Parse((isInterchangableValue != null ? isInterchangableValue.ToString() : null) ?? "false");
                    sensorChannelProperties.IsConfigurable = Boolean.Parse((isConfigurableValue != null ? isConfigurableValue.ToString() : null) ?? "true");
                    sensorChannelProperties.IsDerived = Boolean.Parse((isDerivedValue != null ? isDerivedValue.ToString() : null) ?? "false");
                    sensorChannelProperties.IsAdvertised = Boolean.Parse((isAdvertisedValue != null ? isAdvertisedValue.ToString() : null) ?? "true");
                    // dependantOn is comma-separated integers, e.g. 2,3 gives {2, 3}; absent gives
                    // an empty array. Int32.Parse accepts surrounding spaces, so 2, 3 also works,
                    // but an empty piece such as 2,,3 throws.
                    sensorChannelProperties.DependantOn = ((dependantOnValue != null ? dependantOnValue.ToString() : null)?.Split(',').Select(o => Int32.Parse(o)).ToArray()) ?? new int[] { };
                    int testOrder = -1;
                    Int32.TryParse((orderValue != null ? orderValue.ToString() : null), out testOrder);
                    sensorChannelProperties.Order = testOrder;
                    // Absent type gives an empty string, and absent channelEnabled gives true.
                    sensorChannelProperties.Type = (typeValue == null ) ? string.Empty : typeValue.ToString();
                    sensorChannelProperties.ChannelName = channelName.ToString();
                    sensorChannelProperties.ChannelEnabled = ((enabledValue == null)) ? true : Boolean.Parse(enabledValue.ToString());
                    bool testDefaultVisible = true;
                    // TryParse sets the output to false on failure, so a missing or unreadable
                    // defaultVisible is set back to true afterwards.
                    if (!Boolean.TryParse((defaultVisibleValue != null ? defaultVisibleValue.ToString() : null), out testDefaultVisible))
                        testDefaultVisible = true;
                    sensorChannelProperties.DefaultVisible = testDefaultVisible;

                    // Now go back and load the rest of the properties from other sources...
                    PropertyEntry sensor2Check;
                    // Looks sensorName up in the definition table held by
                    // SensorDefProperties.Instance; when it is not there, the channel keeps only
                    // the YAML fields set above.
                    SensorDefProperties.Instance.SensorProperties.TryGetValue(sensor_Name.ToString(), out sensor2Check);
                    if (sensor2Check != null)
                    {
                        // Sensor and series names start as empty strings; selection, bit sizes and
                        // sensor type are copied from the definition into fresh PropertyValue
                        // objects.
                        sensorChannelProperties.PropSensorName = new PropertyValue(TAG_TYPEID.TYPEIDString, "");
                        sensorChannelProperties.PropSeriesName = new PropertyValue(TAG_TYPEID.TYPEIDString, "");
                        sensorChannelProperties.SetSensorSelected(new PropertyValue(sensor2Check.GetUpdatedSensorProperties().PropSelected.AsUnsignedInteger8));
                        sensorChannelProperties.PropBitsize = new PropertyValue(sensor2Check.GetUpdatedSensorProperties().PropBitsize.AsInteger8);
                        sensorChannelProperties.PropStatsBitsize = new PropertyValue(sensor2Check.GetUpdatedSensorProperties().PropStatsBitsize.AsInteger8);
                        sensorChannelProperties.PropAdvertBitSize = new PropertyValue(sensor2Check.GetUpdatedSensorProperties().PropAdvertBitSize.AsInteger8);
                        sensorChannelProperties.PropSensorType = new PropertyValue(TAG_TYPEID.TYPEIDSensorID, sensor2Check.GetUpdatedSensorProperties().PropSensorType.AsSensorTypeID);
                        // Instantiate our sensor class...
                        DeviceSensors tempSensor = (DeviceSensors)DeviceSensors.CreateSensorInstance(sensor_Name.ToString());
                        if (tempSensor == null)
                            tempSensor = SensorDefProperties.SensorTable.First(s => s.SID == sensor2Check.GetUpdatedSensorProperties().PropSelected.AsUnsignedInteger8).DeviceSensor;
                        sensorChannelProperties.DeviceSensor = tempSensor;
                        // The YAML sensorName is set on the chosen sensor object, whichever path
                        // produced it.
                        sensorChannelProperties.DeviceSensor.SensorName = sensor_Name.ToString();
                        // Other appended sensor properties...
                        sensorChannelProperties.UsesInversion = new PropertyValue(sensor2Check.GetUpdatedSensorProperties().UsesInversion.AsBoolean);
                        // Inversion, alarm mode, unit names and raw range also come from the
                        // definition, not from this YAML item.
                        sensorChannelProperties.AlarmsUseReal = new PropertyValue(sensor2Check.GetUpdatedSensorProperties().AlarmsUseReal.AsBoolean);
                        sensorChannelProperties.UnitsNameUS = new PropertyValue(sensor2Check.GetUpdatedSensorProperties().UnitsNameUS.AsString);
                        sensorChannelProperties.UnitsNameSI = new PropertyValue(sensor2Check.GetUpdatedSensorProperties().UnitsNameSI.AsString);
                        sensorChannelProperties.SensorRangeLowRaw = new PropertyValue(sensor2Check.GetUpdatedSensorProperties().SensorRangeLowRaw.AsInteger32);
                        sensorChannelProperties.SensorRangeHighRaw = new PropertyValue(sensor2Check.GetUpdatedSensorProperties().SensorRangeHighRaw.AsInteger32);
                    }

                    // The channel entry is keyed by channelName, and its value is the sensor name
                    // as a string.
                    pEntry = new PropertyEntry(channelName.ToString(), propertyCategory,
                        new PropertyValue(sensor_Name.ToString()),
                        sensorChannelProperties, null);
                    break;
                case PROPERTY_CATEGORY.SENSORDEF:
                    _logger.Verbose($"ManufacturePropertyEntry: {propertyItem.Children[new YamlScalarNode("sensorName")]}\t{propertyItem.Children[new YamlScalarNode("HMLoggerServicesName")]}\t{propertyItem.Children[new YamlScalarNode("propType")]}\t{propertyItem.Children[new YamlScalarNode("sensorBitsize")]}\t{propertyItem.Children[new YamlScalarNode("statsBitsize")]}\t{propertyItem.Children[new YamlScalarNode("sensorID")]}\t{propertyItem.Children[new YamlScalarNode("invertedRange")]}\t{propertyItem.Children[new YamlScalarNode("alarmsUseReal")]}\t{propertyItem.Children[new YamlScalarNode("unitsNameUS")]}\t{propertyItem.Children[new YamlScalarNode("unitsNameSI")]}\t{propertyItem.Children[new YamlScalarNode("sensorRangeLowRaw")]}\t{propertyItem.Children[new YamlScalarNode("sensorRangeHighRaw")]}");
                    // Every key read here is required, including advertBitsize and
                    // sensorRangeHighRaw.
                    var sensorDefName = propertyItem.Children[new YamlScalarNode("sensorName")];
                    var dataType = propertyItem.Children[new YamlScalarNode("propType")];
                    var sensorBitsize = propertyItem.Children[new YamlScalarNode("sensorBitsize")];
                    var statsBitsize = propertyItem.Children[new YamlScalarNode("statsBitsize")];
                    var advertBitsize = propertyItem.Children[new YamlScalarNode("advertBitsize")];
                    var sensorID = propertyItem.Children[new YamlScalarNode("sensorID")];
                    var invertedRange = propertyItem.Children[new YamlScalarNode("invertedRange")];
                    var alarmsUseReal = propertyItem.Children[new YamlScalarNode("alarmsUseReal")];
                    var unitsNameUS = propertyItem.Children[new YamlScalarNode("unitsNameUS")];
                    var unitsNameSI = propertyItem.Children[new YamlScalarNode("unitsNameSI")];
                    var sensorRangeLowRaw = propertyItem.Children[new YamlScalarNode("sensorRangeLowRaw")];
                    var sensorRangeHighRaw = propertyItem.Children[new YamlScalarNode("sensorRangeHighRaw")];
                    // Keeps the text after the first x of sensorID, e.g. 0x1A gives 1A. With no x,
                    // IndexOf returns -1, the start becomes 0 and the whole text is kept.
                    var sensorType = sensorID.ToString().Substring(sensorID.ToString().IndexOf('x') + 1);
                    // The sensor kind comes from propType through ConvertSensorType, not
                    // ConvertTagType.
                    SENSOR_TYPEID sensorType_id = ConvertSensorType((string)dataType);
                    var adjusted_unitsNameUS = unitsNameUS.ToString();
                    // One leading backslash is removed from each unit name, so a unit written as
                    // \%RH is stored as %RH.
                    if (adjusted_unitsNameUS.StartsWith("\\")) adjusted_unitsNameUS = adjusted_unitsNameUS.Substring(1);
                    var adjusted_unitsNameSI = unitsNameSI.ToString();
                    if (adjusted_unitsNameSI.StartsWith("\\")) adjusted_unitsNameSI = adjusted_unitsNameSI.Substring(1);


                    // Bit sizes parse as bytes, 0 to 255. The hex ID piece parses base 16, e.g. 1A
                    // gives 26, and fails above FF. The raw range bounds parse as 32-bit integers.
                    // Any failure throws into the sensordefs handler.
                    SensorProperties sensorDefProperties2 = new SensorProperties(Byte.Parse(sensorBitsize.ToString()),
                                            Byte.Parse(statsBitsize.ToString()),
                                            Byte.Parse(advertBitsize.ToString()),
                                            Convert.ToByte(sensorType, 16),  // SensorID type from YAML is in HEX, we need to make it an UInt8!
                                            sensorType_id,
                                            Boolean.Parse(invertedRange.ToString()),
                                            Boolean.Parse(alarmsUseReal.ToString()),
                                            adjusted_unitsNameUS,
                                            adjusted_unitsNameSI,
                                            Convert.ToInt32(sensorRangeLowRaw.ToString()),
                                            Convert.ToInt32(sensorRangeHighRaw.ToString()));
                    // Keyed by sensorName, with the name also held as its value and the parsed
                    // numbers in the sensor properties.
                    pEntry = new PropertyEntry(sensorDefName.ToString(), propertyCategory,
                        new PropertyValue(TAG_TYPEID.TYPEIDDouble, sensorDefName.ToString()),
                        sensorDefProperties2, null);
                    break;
            }

            return pEntry;
        }

        /// <summary>
        /// Builds one PropertyOption per mapping in the sequence. A null sequence gives null. An
        /// item that is not a mapping or lacks a required key stops the loop, logs an error and
        /// returns the options built before it, so a caller may get a shortened list.
        /// </summary>
        private List<PropertyOption> ExtractOptions(YamlSequenceNode options)
        {
            if (options == null)
                return null;

            List<PropertyOption> returnOptions;
            returnOptions = new List<PropertyOption>();
            try
            {
                foreach (YamlMappingNode option in options)
                {
                    // ManufactureOption calls back here for nested MultipleChoice options, so the
                    // tree is built depth first.
                    returnOptions.Add(ManufactureOption(option));
                }

            }
            catch (Exception)
            {
                _logger.Error($"ExtractOptions: Exception");
            }

            return returnOptions;
        }

        /// <summary>
        /// type, name and text are required; unit and value fall back to empty strings when absent.
        /// </summary>
        private PropertyOption ManufactureOption(YamlMappingNode yamlOption)
        {
            var typeValue = yamlOption.Children[new YamlScalarNode("type")].ToString();
            var nameValue = yamlOption.Children[new YamlScalarNode("name")].ToString();
            string unitValue = "";
            YamlScalarNode unitKey = new YamlScalarNode("unit");
            if (yamlOption.Children.ContainsKey(unitKey))
                unitValue = yamlOption.Children[unitKey].ToString();
            string valueValue = "";
            YamlScalarNode valueKey = new YamlScalarNode("value");
            if (yamlOption.Children.ContainsKey(valueKey))
                valueValue = yamlOption.Children[valueKey].ToString();
            var textValue = yamlOption.Children[new YamlScalarNode("text")].ToString();
            // type is matched exactly. Range and MultipleChoice build subclasses, and any other
            // text, including a misspelt one, builds a plain option.
            switch (typeValue)
            {
                case "Range":
                    // high and low must be whole numbers within Int64; the constructor takes low
                    // before high.
                    var highRange = Int64.Parse(yamlOption.Children[new YamlScalarNode("high")].ToString());
                    var lowRange = Int64.Parse(yamlOption.Children[new YamlScalarNode("low")].ToString());
                    var rangeOptions = new RangePropertyOptions(OptionType.Range, textValue, lowRange, highRange, nameValue, valueValue, OptionUnit.Nil);
                    return rangeOptions;
                case "MultipleChoice":
                    // Nested options must be a sequence, built recursively through ExtractOptions.
                    var optionNode = (YamlSequenceNode)yamlOption.Children[new YamlScalarNode("options")];
                    var multipleChoiceOptions = new MultipleChoicePropertyOptions(OptionType.MultipleChoices, textValue, ExtractOptions(optionNode), nameValue, valueValue, OptionUnit.Nil);
                    return multipleChoiceOptions;
                default:
                    var primitiveOptions = new PropertyOption(OptionType.Primitive, textValue, nameValue, valueValue, OptionUnit.Nil);
                    return primitiveOptions;
            }
        }

        /// <summary>
        /// A new name is added. For a name already present, the existing PropertyEntry object is
        /// kept and the new one's value is pushed into it, so references held to the first entry
        /// stay valid.
        /// </summary>
        private void AddToProperties(PropertyEntry newProperty)
        {
            if (newProperty != null)
            {
                if (properties.ContainsKey(newProperty.PropertyName))
                {
                    // Update the value...
                    PropertyEntry oldProperty;
                    properties.TryGetValue(newProperty.PropertyName, out oldProperty);
                    // Besides the value, realtime data is copied for REALTIME and sensor data for
                    // SENSOR or SENSORDEF, chosen by the new entry's category.
                    oldProperty.SetInitialPropertyValue(newProperty.GetPropertyValue());
                    if (newProperty.Category == PROPERTY_CATEGORY.REALTIME)
                      oldProperty.SetInitialRealTimeProperties(newProperty.GetRealTimeProperties());
                    else if ((newProperty.Category == PROPERTY_CATEGORY.SENSOR) || (newProperty.Category == PROPERTY_CATEGORY.SENSORDEF))
                          oldProperty.SetInitialSensorProperties(newProperty.GetUpdatedSensorProperties());
                }
                else
                    properties.Add(newProperty.PropertyName, newProperty);
            }
        }

        // Converts YAML data types to LorraVex data types
        private TAG_TYPEID ConvertTagType(string typeName)
        {
            // Defaults to string, so the string case needs no assignment.
            TAG_TYPEID tagType = TAG_TYPEID.TYPEIDString;

            // Matching is exact and case-sensitive, e.g. Double or int falls to the default and
            // yields TYPEIDUnknown, and ConvertValueToPropertyValue then keeps the raw YAML node.
            switch (typeName)
            {
                case "string":
                    break;
                case "double":
                    tagType = TAG_TYPEID.TYPEIDFloat64;
                    break;
                case "float":
                    tagType = TAG_TYPEID.TYPEIDFloat32;
                    break;
                case "byte":
                    tagType = TAG_TYPEID.TYPEIDInt8;
                    break;
                case "short":
                    tagType = TAG_TYPEID.TYPEIDInt16;
                    break;
                case "integer":
                    tagType = TAG_TYPEID.TYPEIDInt32;
                    break;
                case "long":
                    tagType = TAG_TYPEID.TYPEIDInt64;
                    break;
                case "boolean":
                    tagType = TAG_TYPEID.TYPEIDBoolean;
                    break;
                case "method":
                    tagType = TAG_TYPEID.TYPEIDMethod;
                    break;
                case "datetime":
                    tagType = TAG_TYPEID.TYPEIDDateTime;
                    break;
                case "timespan":
                    tagType = TAG_TYPEID.TYPEIDTimeSpan;
                    break;
                case "bytestream":
                    tagType = TAG_TYPEID.TYPEIDByteStream;
                    break;
                case "dynamic_ph":
                    tagType = TAG_TYPEID.TYPEIDDynamic_PHCalibration;
                    break;
                case "dynamic_conductivity":
                    tagType = TAG_TYPEID.TYPEIDDynamic_ConductivityCalibration;
                    break;
                case "dynamic_intervals":
                    tagType = TAG_TYPEID.TYPEIDDynamic_Intervals;
                    break;
                case "array_float" :
                    tagType = TAG_TYPEID.TYPEIDFloatArray;
                    break;
                default:
                    tagType = TAG_TYPEID.TYPEIDUnknown;
                    _logger.Debug($"ConvertTagType: Unknown property type = {typeName}");
                    break;
            }

            return tagType;
        }

        // Converts YAML sensor types to LorraVex sensor types
        private SENSOR_TYPEID ConvertSensorType(string typeName)
        {
            // Starts as temperature, which covers the temperature case.
            SENSOR_TYPEID tagType = SENSOR_TYPEID.TYPE_Temperature;

            // Exact, case-sensitive match; any other text, e.g. Temperature, gives TYPE_Unknown
            // and a debug log.
            switch (typeName)
            {
                case "temperature":
                    break;
                case "humidity":
                    tagType = SENSOR_TYPEID.TYPE_Humidity;
                    break;
                case "battery":
                    tagType = SENSOR_TYPEID.TYPE_Battery;
                    break;
                case "pressure":
                    tagType = SENSOR_TYPEID.TYPE_Pressure;
                    break;
                case "co2":
                    tagType = SENSOR_TYPEID.TYPE_CO2;
                    break;
                case "light":
                    tagType = SENSOR_TYPEID.TYPE_Light;
                    break;
                case "rfsignal":
                    tagType = SENSOR_TYPEID.TYPE_RFSignal;
                    break;
                case "dewpoint":
                    tagType = SENSOR_TYPEID.TYPE_DewPoint;
                    break;
                case "event":
                    tagType = SENSOR_TYPEID.TYPE_Event;
                    break;
                default:
                    tagType = SENSOR_TYPEID.TYPE_Unknown;
                    _logger.Debug($"ConvertSensorType: Unknown sensor type = {typeName}");
                    break;
            }

            return tagType;
        }

        // Convert YAML TypeValue (a string) into an object of type TAG_TYPEID as determined by typeName
        private object ConvertValueToPropertyValue(YamlNode valueValue, TAG_TYPEID dataType)
        {
            object returnItem = new object();

            // Tags with no case below, such as TYPEIDMethod, TYPEIDTimeSpan and TYPEIDUnknown,
            // return the YAML node itself, so callers may get a YamlNode instead of a parsed
            // value.
            returnItem = valueValue; // just in case!
            switch (dataType)
            {
                // Out-of-range or non-numeric text, including null, leaves sbyte 0, e.g. 200
                // exceeds 127 and gives 0.
                case TAG_TYPEID.TYPEIDInt8:
                    returnItem = (sbyte)0;
                    if (SByte.TryParse(valueValue.ToString(), out sbyte interimOutSByte)) returnItem = interimOutSByte;
                    break;
                // Each numeric case returns a boxed value of its own type, with zero for null or
                // unparsable text, e.g. short 40000 overflows and gives (Int16)0, and integer abc
                // gives Int32 0.
                case TAG_TYPEID.TYPEIDInt16:
                    if (valueValue.ToString().Equals("null")) returnItem = (Int16)0;
                    else
                    {
                        if (Int16.TryParse(valueValue.ToString(), out Int16 interimOut)) returnItem = interimOut;
                        else returnItem = (Int16)0;
                    }
                    break;
                case TAG_TYPEID.TYPEIDInt32:
                    if (valueValue.ToString().Equals("null")) returnItem = 0;
                    else
                    {
                        if (Int32.TryParse(valueValue.ToString(), out Int32 interimOut)) returnItem = interimOut;
                        else returnItem = 0;
                    }
                    break;
                case TAG_TYPEID.TYPEIDInt64:
                    if (valueValue.ToString().Equals("null")) returnItem = (Int64)0;
                    else
                    {
                        if (Int64.TryParse(valueValue.ToString(), out Int64 interimOut)) returnItem = interimOut;
                        else returnItem = (Int64)0;
                    }
                    break;
                // float and double parsing follow the current culture, so the decimal separator in
                // the YAML must match it.
                case TAG_TYPEID.TYPEIDFloat32:
                    if (valueValue.ToString().Equals("null")) returnItem = (float)0;
                    else
                    {
                        if (float.TryParse(valueValue.ToString(), out float interimOut)) returnItem = interimOut;
                        else returnItem = (float)0;
                    }
                    break;
                case TAG_TYPEID.TYPEIDFloat64:
                case TAG_TYPEID.TYPEIDDouble:
                    if (valueValue.ToString().Equals("null")) returnItem = (double)0;
                    else
                    {
                        if (Double.TryParse(valueValue.ToString(), out double interimOut)) returnItem = interimOut;
                        else returnItem = (double)0;
                    }
                    break;
                // Only true or false in any letter case is accepted; anything else gives false.
                case TAG_TYPEID.TYPEIDBoolean:
                    if (valueValue.ToString().Equals("null")) returnItem = false;
                    else
                    {
                        if (bool.TryParse(valueValue.ToString(), out bool interimOut)) returnItem = interimOut;
                        else returnItem = false;
                    }
                    break;
                // The text null becomes an empty string; any other text is kept as written.
                case TAG_TYPEID.TYPEIDString:
                    if (valueValue.ToString().Equals("null")) returnItem = string.Empty;
                    else returnItem = valueValue.ToString();
                    break;
                // null or unparsable text gives the local time at parse time, so the stored value
                // differs between runs.
                case TAG_TYPEID.TYPEIDDateTime:
                    if (valueValue.ToString().Equals("null")) returnItem = System.DateTime.Now;
                    else
                    {
                        if (DateTime.TryParse((string)valueValue, out DateTime interimOut)) returnItem = interimOut;
                        else returnItem = System.DateTime.Now;
                    }
                    break;
                // Text becomes its UTF-8 bytes, e.g. ab gives two bytes; null gives one zero byte.
                case TAG_TYPEID.TYPEIDByteStream:
                    if (valueValue.ToString().Equals("null")) returnItem = new byte[]{ 0 };
                    else
                        returnItem = Encoding.UTF8.GetBytes((string)valueValue);
                    break;
                // null gives six zeros. Otherwise the value must be a sequence of mappings with a
                // value key, e.g. [{value: 1.5}, {value: 2}] gives {1.5f, 2f}, with no fixed
                // length.
                case TAG_TYPEID.TYPEIDFloatArray:
                    if (valueValue.ToString().Equals("null")) returnItem = new float[6];
                    else
                    {
                        List<float> floatList = new List<float>();
                        foreach (YamlMappingNode childFloat in (YamlSequenceNode)valueValue)
                        {
                            var floatValue = float.Parse(childFloat.Children[new YamlScalarNode("value")].ToString());
                            floatList.Add(floatValue);
                        }
                        returnItem = floatList.ToArray();
                    }
                    break;
                // Expects a sequence of mappings with slope, offset, date and a buffers sequence.
                // Every pass writes the same members of one result object, so with several items
                // the last one's values remain. Values are stored as YAML nodes, not parsed
                // numbers, and an empty sequence returns an object with no members set.
                case TAG_TYPEID.TYPEIDDynamic_PHCalibration:
                    dynamic phcal_result = new DynamicProperty();
                    foreach (YamlMappingNode bufferData in (YamlSequenceNode)valueValue)
                    {
                        var phcal_buffers_array = new List<DynamicProperty>();
                        YamlNode slopeValue = bufferData.Children[new YamlScalarNode("slope")];
                        YamlNode offsetValue = bufferData.Children[new YamlScalarNode("offset")];
                        YamlNode dateValue = bufferData.Children[new YamlScalarNode("date")];
                        YamlNode buffersArray = bufferData.Children[new YamlScalarNode("buffers")];
                        foreach (YamlMappingNode buffer in (YamlSequenceNode)buffersArray)
                        {
                            dynamic phcal_buffer_values = new DynamicProperty();
                            YamlNode bufferType = buffer.Children[new YamlScalarNode("type")];
                            YamlNode bufferTemp = buffer.Children[new YamlScalarNode("tempC")];
                            YamlNode bufferMv = buffer.Children[new YamlScalarNode("mv")];
                            YamlNode bufferpH = buffer.Children[new YamlScalarNode("pH")];
                            YamlNode bufferEnabled = buffer.Children[new YamlScalarNode("isEnabled")];
                            phcal_buffer_values.bufferType = bufferType;
                            phcal_buffer_values.bufferTemp = bufferTemp;
                            phcal_buffer_values.bufferMv = bufferMv;
                            phcal_buffer_values.bufferpH = bufferpH;
                            phcal_buffer_values.bufferEnabled = bufferEnabled;
                            phcal_buffers_array.Add(phcal_buffer_values);
                        }

                        phcal_result.slope = slopeValue;
                        phcal_result.offset = offsetValue;
                        phcal_result.date = dateValue;
                        phcal_result.buffers = phcal_buffers_array;
                    }
                    returnItem = phcal_result;
                    break;
                // Each item needs whole-number interval and points keys; the list keeps YAML
                // order.
                case TAG_TYPEID.TYPEIDDynamic_Intervals:
                    List<DynamicProperty> intervalsArray = new List<DynamicProperty>();
                        foreach (YamlMappingNode interval in (YamlSequenceNode)valueValue)
                        {
                            dynamic intervalProperty = new DynamicProperty();
                            Int32 intervalValue = Int32.Parse(interval.Children[new YamlScalarNode("interval")].ToString());
                            Int32 pointsValue = Int32.Parse(interval.Children[new YamlScalarNode("points")].ToString());
                            intervalProperty.Interval = intervalValue;
                            intervalProperty.Points = pointsValue;
                            intervalsArray.Add(intervalProperty);
                        }
                        returnItem = intervalsArray;
                    break;
                // Each item needs a numeric date and a points sequence of temperature, reference
                // and measured numbers, all parsed as doubles with the current culture. A missing
                // key or bad number throws to the calling section handler.
                case TAG_TYPEID.TYPEIDDynamic_ConductivityCalibration:
                    List<DynamicProperty> calpoints_array = new List<DynamicProperty>();
                    foreach (YamlMappingNode point in (YamlSequenceNode)valueValue)
                    {
                        dynamic calpoint = new DynamicProperty();
                        List<DynamicProperty> points_array = new List<DynamicProperty>();
                        double calibration_date = Double.Parse(point.Children[new YamlScalarNode("date")].ToString());
                        YamlNode calibration_points = point.Children[new YamlScalarNode("points")];
                        foreach (YamlMappingNode calibration_point in (YamlSequenceNode)calibration_points)
                        {
                            dynamic calPoint = new DynamicProperty();
                            double pointValue = Double.Parse(calibration_point.Children[new YamlScalarNode("temperature")].ToString());
                            double referenceValue = Double.Parse(calibration_point.Children[new YamlScalarNode("reference")].ToString());
                            double measuredValue = Double.Parse(calibration_point.Children[new YamlScalarNode("measured")].ToString());
                            calPoint.temperature = pointValue;
                            calPoint.reference = referenceValue;
                            calPoint.measured = measuredValue;
                            points_array.Add(calPoint);
                        }
                        calpoint.date = calibration_date;
                        calpoint.points = points_array;
                        calpoints_array.Add(calpoint);
                    }
                        returnItem = calpoints_array;
                    break;
                default:
                    // Written to the console rather than the logger; returnItem still holds the
                    // YAML node.
                    System.Console.WriteLine($"ConvertValueToPropertyValue: Unsupported data type = {dataType.ToString()}");
                    break;
            }

            return returnItem;
        }

        /// <summary>
        /// Logs one Verbose line per entry. SENSORDEF entries show the selected sensor ID from
        /// their sensor properties. Other entries show their value for the boolean, integer, double
        /// and string tags and Unknown for every other tag. A failure on one entry is logged as an
        /// error and the loop moves on.
        /// </summary>
        public void DumpYAMLPropertiesToLog(string yamlFileName, PropertyDictionary propertiesToDump)
        {
            _logger.Verbose($"DumpYAMLPropertiesToLog: Dumping YAML file {yamlFileName}, {propertiesToDump.Count} PropertEntry items");

            foreach (var ple in propertiesToDump.Values)
            {
                // SENSORDEF entries are read through their sensor properties, not through the
                // value switch below.
                if (ple.Category == PROPERTY_CATEGORY.SENSORDEF)
                {
                    _logger.Verbose($"DumpYAMLPropertiesToLog: Sensor name {ple.PropertyName}, SID {ple.GetUpdatedSensorProperties().PropSelected.AsInteger16}");
                }
                else
                {
                    try {
                        var propertyValue = "";
                        switch (ple.GetPropertyValue().PropDataType)
                        {
                            case TAG_TYPEID.TYPEIDBoolean:
                                propertyValue = ple.GetPropertyValue().AsBoolean.ToString();
                                break;
                            case TAG_TYPEID.TYPEIDInt8:
                                propertyValue = ple.GetPropertyValue().AsInteger8.ToString();
                                break;
                            case TAG_TYPEID.TYPEIDInt16:
                                propertyValue = ple.GetPropertyValue().AsInteger16.ToString();
                                break;
                            case TAG_TYPEID.TYPEIDInt32:
                                propertyValue = ple.GetPropertyValue().AsInteger32.ToString();
                                break;
                            case TAG_TYPEID.TYPEIDInt64:
                                propertyValue = ple.GetPropertyValue().AsInteger64.ToString();
                                break;
                            case TAG_TYPEID.TYPEIDDouble:
                                double dValue = ple.GetPropertyValue().AsDouble;
                                propertyValue = dValue.ToString();
                                break;
                            case TAG_TYPEID.TYPEIDString:
                                propertyValue = ple.GetPropertyValue().AsString;
                                break;
                            default:
                                propertyValue = "Unknown";
                                break;
                        }

                        _logger.Verbose($"DumpYAMLPropertiesToLog: Property name {ple.PropertyName}, type {ple.GetPropertyValue().PropDataType}, value = {propertyValue}");
                    }
                    catch (Exception ex) {
                        _logger.Error($"DumpYAMLPropertiesToLog: Caught exception processing Property name {ple.PropertyName}, type {ple.GetPropertyValue().PropDataType}, exception =  {ex.Message}");

                    }
                }
            }
        }
    }
}
