/*
 * Maps Java class names from 35 com/scichart/charting packages to managed types, so that
 * TypeManager can find the managed type for a given Java class. RegisterPackages gives TypeManager
 * two parallel arrays: the package paths, and at the same index a converter for that package. Each
 * converter fills its package's static string table on first use. It then passes that table and
 * the requested class name to Lookup. Lookup asks TypeManager.LookupTypeMapping for the managed
 * name and turns it into a Type with Type.GetType. The result is null when either step finds
 * nothing. Every table entry has the form JavaName:ManagedName.
 */
using System;
using System.Linq;
using Android.Runtime;

namespace Java.Interop {
	/// <summary>
	/// Holds no instance state. Every member is static, so the mapping tables, once built, are
	/// shared by all callers for as long as the type stays loaded.
	/// </summary>
	internal class __TypeRegistrations {
		/// <summary>
		/// Each of these 35 fields caches one package's mapping table. Every one starts null and is
		/// filled only by its own lookup method on the first request for that package. A package
		/// that is never asked about never allocates its array.
		/// </summary>
		static string[] package_com_scichart_charting_mappings;
		static string[] package_com_scichart_charting_layoutManagers_mappings;
		static string[] package_com_scichart_charting_model_mappings;
		static string[] package_com_scichart_charting_model_datadistributioncalculator_mappings;
		static string[] package_com_scichart_charting_model_dataSeries_mappings;
		static string[] package_com_scichart_charting_modifiers_mappings;
		static string[] package_com_scichart_charting_modifiers_behaviors_mappings;
		static string[] package_com_scichart_charting_numerics_mappings;
		static string[] package_com_scichart_charting_numerics_coordinateCalculators_mappings;
		static string[] package_com_scichart_charting_numerics_deltaCalculators_mappings;
		static string[] package_com_scichart_charting_numerics_labelProviders_mappings;
		static string[] package_com_scichart_charting_numerics_tickCoordinatesProviders_mappings;
		static string[] package_com_scichart_charting_numerics_tickProviders_mappings;
		static string[] package_com_scichart_charting_strategyManager_mappings;
		static string[] package_com_scichart_charting_themes_mappings;
		static string[] package_com_scichart_charting_utility_mappings;
		static string[] package_com_scichart_charting_utility_propertyHelpers_mappings;
		static string[] package_com_scichart_charting_viewportManagers_mappings;
		static string[] package_com_scichart_charting_visuals_animations_mappings;
		static string[] package_com_scichart_charting_visuals_annotations_mappings;
		static string[] package_com_scichart_charting_visuals_axes_mappings;
		static string[] package_com_scichart_charting_visuals_axes_rangeAnimators_mappings;
		static string[] package_com_scichart_charting_visuals_axes_rangeCalculators_mappings;
		static string[] package_com_scichart_charting_visuals_changeListener_mappings;
		static string[] package_com_scichart_charting_visuals_mappings;
		static string[] package_com_scichart_charting_visuals_layout_mappings;
		static string[] package_com_scichart_charting_visuals_legend_mappings;
		static string[] package_com_scichart_charting_visuals_pointmarkers_mappings;
		static string[] package_com_scichart_charting_visuals_renderableSeries_mappings;
		static string[] package_com_scichart_charting_visuals_renderableSeries_data_mappings;
		static string[] package_com_scichart_charting_visuals_renderableSeries_hitTest_mappings;
		static string[] package_com_scichart_charting_visuals_renderableSeries_seriesAnimators_mappings;
		static string[] package_com_scichart_charting_visuals_renderableSeries_tooltips_mappings;
		static string[] package_com_scichart_charting_visuals_rendering_mappings;
		static string[] package_com_scichart_charting_visuals_synchronization_mappings;
		/// <summary>
		/// Registers the package list and its converters with TypeManager in one call. The two
		/// arrays are matched by position: the package at index i is served by the converter at
		/// index i. Inserting, removing or reordering a package therefore needs the same change in
		/// both arrays, or a package would be answered from another package's table. For example,
		/// index 0 pairs com/scichart/charting with lookup_com_scichart_charting_package, and index
		/// 24 pairs com/scichart/charting/visuals with
		/// lookup_com_scichart_charting_visuals_package.
		/// </summary>
		public static void RegisterPackages ()
		{
			// Package paths here use slashes, as the Java names inside each table do, and carry no
			// trailing slash. No table is filled by this call; the converters are only delegates
			// over the lookup methods below. A new package also needs its own field and lookup
			// method, plus a converter at the matching index.
			TypeManager.RegisterPackages (
					new string[] { "com/scichart/charting",
"com/scichart/charting/layoutManagers",
"com/scichart/charting/model",
"com/scichart/charting/model/datadistributioncalculator",
"com/scichart/charting/model/dataSeries",
"com/scichart/charting/modifiers",
"com/scichart/charting/modifiers/behaviors",
"com/scichart/charting/numerics",
"com/scichart/charting/numerics/coordinateCalculators",
"com/scichart/charting/numerics/deltaCalculators",
"com/scichart/charting/numerics/labelProviders",
"com/scichart/charting/numerics/tickCoordinatesProviders",
"com/scichart/charting/numerics/tickProviders",
"com/scichart/charting/strategyManager",
"com/scichart/charting/themes",
"com/scichart/charting/utility",
"com/scichart/charting/utility/propertyHelpers",
"com/scichart/charting/viewportManagers",
"com/scichart/charting/visuals/animations",
"com/scichart/charting/visuals/annotations",
"com/scichart/charting/visuals/axes",
"com/scichart/charting/visuals/axes/rangeAnimators",
"com/scichart/charting/visuals/axes/rangeCalculators",
"com/scichart/charting/visuals/changeListener",
"com/scichart/charting/visuals",
"com/scichart/charting/visuals/layout",
"com/scichart/charting/visuals/legend",
"com/scichart/charting/visuals/pointmarkers",
"com/scichart/charting/visuals/renderableSeries",
"com/scichart/charting/visuals/renderableSeries/data",
"com/scichart/charting/visuals/renderableSeries/hitTest",
"com/scichart/charting/visuals/renderableSeries/seriesAnimators",
"com/scichart/charting/visuals/renderableSeries/tooltips",
"com/scichart/charting/visuals/rendering",
"com/scichart/charting/visuals/synchronization",
				},
				new Converter<string, Type> [] {
new Converter<string, Type> (lookup_com_scichart_charting_package),
new Converter<string, Type> (lookup_com_scichart_charting_layoutManagers_package),
new Converter<string, Type> (lookup_com_scichart_charting_model_package),
new Converter<string, Type> (lookup_com_scichart_charting_model_datadistributioncalculator_package),
new Converter<string, Type> (lookup_com_scichart_charting_model_dataSeries_package),
new Converter<string, Type> (lookup_com_scichart_charting_modifiers_package),
new Converter<string, Type> (lookup_com_scichart_charting_modifiers_behaviors_package),
new Converter<string, Type> (lookup_com_scichart_charting_numerics_package),
new Converter<string, Type> (lookup_com_scichart_charting_numerics_coordinateCalculators_package),
new Converter<string, Type> (lookup_com_scichart_charting_numerics_deltaCalculators_package),
new Converter<string, Type> (lookup_com_scichart_charting_numerics_labelProviders_package),
new Converter<string, Type> (lookup_com_scichart_charting_numerics_tickCoordinatesProviders_package),
new Converter<string, Type> (lookup_com_scichart_charting_numerics_tickProviders_package),
new Converter<string, Type> (lookup_com_scichart_charting_strategyManager_package),
new Converter<string, Type> (lookup_com_scichart_charting_themes_package),
new Converter<string, Type> (lookup_com_scichart_charting_utility_package),
new Converter<string, Type> (lookup_com_scichart_charting_utility_propertyHelpers_package),
new Converter<string, Type> (lookup_com_scichart_charting_viewportManagers_package),
new Converter<string, Type> (lookup_com_scichart_charting_visuals_animations_package),
new Converter<string, Type> (lookup_com_scichart_charting_visuals_annotations_package),
new Converter<string, Type> (lookup_com_scichart_charting_visuals_axes_package),
new Converter<string, Type> (lookup_com_scichart_charting_visuals_axes_rangeAnimators_package),
new Converter<string, Type> (lookup_com_scichart_charting_visuals_axes_rangeCalculators_package),
new Converter<string, Type> (lookup_com_scichart_charting_visuals_changeListener_package),
new Converter<string, Type> (lookup_com_scichart_charting_visuals_package),
new Converter<string, Type> (lookup_com_scichart_charting_visuals_layout_package),
new Converter<string, Type> (lookup_com_scichart_charting_visuals_legend_package),
new Converter<string, Type> (lookup_com_scichart_charting_visuals_pointmarkers_package),
new Converter<string, Type> (lookup_com_scichart_charting_visuals_renderableSeries_package),
new Converter<string, Type> (lookup_com_scichart_charting_visuals_renderableSeries_data_package),
new Converter<string, Type> (lookup_com_scichart_charting_visuals_renderableSeries_hitTest_package),
new Converter<string, Type> (lookup_com_scichart_charting_visuals_renderableSeries_seriesAnimators_package),
new Converter<string, Type> (lookup_com_scichart_charting_visuals_renderableSeries_tooltips_package),
new Converter<string, Type> (lookup_com_scichart_charting_visuals_rendering_package),
new Converter<string, Type> (lookup_com_scichart_charting_visuals_synchronization_package),
			});
		}

		/// <summary>
		/// Shared by every converter. It takes one package's table and a Java class name in slash
		/// form and returns the matching managed Type, or null. A null result has two possible
		/// sources: the name has no entry in the table, or the managed name found for it does not
		/// resolve through Type.GetType.
		/// </summary>
		static Type Lookup (string[] mappings, string javaType)
		{
			// LookupTypeMapping works on the JavaName:ManagedName strings and yields the managed
			// part. For example, com/scichart/charting/SizingMode in the base package's table
			// gives SciChart.Charting.SizingMode. With no entry it yields null.
			var dotNetType = TypeManager.LookupTypeMapping (mappings, javaType);
			// The null check comes first because Type.GetType throws ArgumentNullException for a
			// null name; with the check, a missing entry ends as a plain null. The single-argument
			// Type.GetType also returns null, not an exception, when the name cannot be resolved.
			// Callers must therefore handle null either way.
			return dotNetType == null ? null : Type.GetType (dotNetType);
		}

		/// <summary>
		/// Converter for the top-level com/scichart/charting package, whose table holds 4 names.
		/// Tracing com/scichart/charting/Direction2D: the table is created if still null. Lookup
		/// then gets SciChart.Charting.Direction2D back from LookupTypeMapping and returns
		/// Type.GetType of that name. Classes of subpackages are not in this table; each subpackage
		/// has its own converter below.
		/// </summary>
		static Type lookup_com_scichart_charting_package (string klass)
		{
			// The null test makes the table a build-once cache: the first call for this package
			// allocates it, and later calls reuse the same array. Nothing here locks, so two
			// threads making the first call together may both build an array. Both arrays hold
			// identical entries, so whichever assignment is kept gives the same answers.
			if (package_com_scichart_charting_mappings == null) {
				// Each entry joins the slash-separated Java name to the managed full name with a
				// colon. The Java package com/scichart/charting corresponds to the managed
				// namespace SciChart.Charting.
				package_com_scichart_charting_mappings = new string [] {
					"com/scichart/charting/ClipMode:SciChart.Charting.ClipMode", 
					"com/scichart/charting/ClipModeTarget:SciChart.Charting.ClipModeTarget", 
					"com/scichart/charting/Direction2D:SciChart.Charting.Direction2D", 
					"com/scichart/charting/SizingMode:SciChart.Charting.SizingMode", 
				};
			}
			// klass is passed on unchanged, so it has to be the full slash-separated Java name to
			// match an entry. That means com/scichart/charting/ClipModeTarget, not the bare
			// ClipModeTarget.
			return Lookup (package_com_scichart_charting_mappings, klass);
		}

		/// <summary>
		/// Converter for com/scichart/charting/layoutManagers. Its table has 15 entries covering
		/// the inner and outer axis layout strategies for each side, the horizontal and vertical
		/// strategies, and the layout manager types. A request for
		/// com/scichart/charting/layoutManagers/ChartLayoutState resolves through Lookup to
		/// SciChart.Charting.LayoutManagers.ChartLayoutState.
		/// </summary>
		static Type lookup_com_scichart_charting_layoutManagers_package (string klass)
		{
			if (package_com_scichart_charting_layoutManagers_mappings == null) {
				// Java inner classes appear with $ between the outer and inner name, as in
				// DefaultLayoutManager$Builder. Their managed names separate the two with a slash,
				// as in DefaultLayoutManager/Builder. A request therefore has to carry the $ form
				// to match.
				package_com_scichart_charting_layoutManagers_mappings = new string [] {
					"com/scichart/charting/layoutManagers/AxisLayoutStrategyBase:SciChart.Charting.LayoutManagers.AxisLayoutStrategyBase", 
					"com/scichart/charting/layoutManagers/BottomAlignmentInnerAxisLayoutStrategy:SciChart.Charting.LayoutManagers.BottomAlignmentInnerAxisLayoutStrategy", 
					"com/scichart/charting/layoutManagers/BottomAlignmentOuterAxisLayoutStrategy:SciChart.Charting.LayoutManagers.BottomAlignmentOuterAxisLayoutStrategy", 
					"com/scichart/charting/layoutManagers/ChartLayoutState:SciChart.Charting.LayoutManagers.ChartLayoutState", 
					"com/scichart/charting/layoutManagers/DefaultLayoutManager:SciChart.Charting.LayoutManagers.DefaultLayoutManager", 
					"com/scichart/charting/layoutManagers/DefaultLayoutManager$Builder:SciChart.Charting.LayoutManagers.DefaultLayoutManager/Builder", 
					"com/scichart/charting/layoutManagers/HorizontalAxisLayoutStrategy:SciChart.Charting.LayoutManagers.HorizontalAxisLayoutStrategy", 
					"com/scichart/charting/layoutManagers/LayoutManagerBase:SciChart.Charting.LayoutManagers.LayoutManagerBase", 
					"com/scichart/charting/layoutManagers/LeftAlignmentInnerAxisLayoutStrategy:SciChart.Charting.LayoutManagers.LeftAlignmentInnerAxisLayoutStrategy", 
					"com/scichart/charting/layoutManagers/LeftAlignmentOuterAxisLayoutStrategy:SciChart.Charting.LayoutManagers.LeftAlignmentOuterAxisLayoutStrategy", 
					"com/scichart/charting/layoutManagers/RightAlignmentInnerAxisLayoutStrategy:SciChart.Charting.LayoutManagers.RightAlignmentInnerAxisLayoutStrategy", 
					"com/scichart/charting/layoutManagers/RightAlignmentOuterAxisLayoutStrategy:SciChart.Charting.LayoutManagers.RightAlignmentOuterAxisLayoutStrategy", 
					"com/scichart/charting/layoutManagers/TopAlignmentInnerAxisLayoutStrategy:SciChart.Charting.LayoutManagers.TopAlignmentInnerAxisLayoutStrategy", 
					"com/scichart/charting/layoutManagers/TopAlignmentOuterAxisLayoutStrategy:SciChart.Charting.LayoutManagers.TopAlignmentOuterAxisLayoutStrategy", 
					"com/scichart/charting/layoutManagers/VerticalAxisLayoutStrategy:SciChart.Charting.LayoutManagers.VerticalAxisLayoutStrategy", 
				};
			}
			// A name from a different package, such as com/scichart/charting/ClipMode, has no
			// entry in this table and returns null from this converter.
			return Lookup (package_com_scichart_charting_layoutManagers_mappings, klass);
		}

		/// <summary>
		/// Converter for com/scichart/charting/model, whose 9 entries are the collection types for
		/// annotations, axes, modifiers, pie series, pie segments and renderable series. For
		/// example, com/scichart/charting/model/AxisCollection comes back as the Type named
		/// SciChart.Charting.Model.AxisCollection when that name resolves.
		/// </summary>
		static Type lookup_com_scichart_charting_model_package (string klass)
		{
			if (package_com_scichart_charting_model_mappings == null) {
				// The lowercase Java segment model becomes the namespace segment Model. Only the
				// managed half of an entry has to name a real type for Type.GetType to succeed.
				package_com_scichart_charting_model_mappings = new string [] {
					"com/scichart/charting/model/AnnotationCollection:SciChart.Charting.Model.AnnotationCollection", 
					"com/scichart/charting/model/AxisCollection:SciChart.Charting.Model.AxisCollection", 
					"com/scichart/charting/model/ChartModifierCollection:SciChart.Charting.Model.ChartModifierCollection", 
					"com/scichart/charting/model/ChartModifierCollectionBase:SciChart.Charting.Model.ChartModifierCollectionBase", 
					"com/scichart/charting/model/ChartModifierCollectionCore:SciChart.Charting.Model.ChartModifierCollectionCore", 
					"com/scichart/charting/model/PieChartModifierCollection:SciChart.Charting.Model.PieChartModifierCollection", 
					"com/scichart/charting/model/PieRenderableSeriesCollection:SciChart.Charting.Model.PieRenderableSeriesCollection", 
					"com/scichart/charting/model/PieSegmentCollection:SciChart.Charting.Model.PieSegmentCollection", 
					"com/scichart/charting/model/RenderableSeriesCollection:SciChart.Charting.Model.RenderableSeriesCollection", 
				};
			}
			// For example, com/scichart/charting/model/PieSegmentCollection comes back as the Type
			// named SciChart.Charting.Model.PieSegmentCollection. PieSegment itself is listed only
			// in the renderableSeries table, so asking this converter for it gives null.
			return Lookup (package_com_scichart_charting_model_mappings, klass);
		}

		/// <summary>
		/// Converter for com/scichart/charting/model/datadistributioncalculator, with 5 entries.
		/// The all-lowercase Java segment becomes DataDistributionCalculator on the managed side.
		/// So
		/// com/scichart/charting/model/datadistributioncalculator/DefaultDataDistributionCalculator
		/// yields
		/// SciChart.Charting.Model.DataDistributionCalculator.DefaultDataDistributionCalculator.
		/// </summary>
		static Type lookup_com_scichart_charting_model_datadistributioncalculator_package (string klass)
		{
			if (package_com_scichart_charting_model_datadistributioncalculator_mappings == null) {
				package_com_scichart_charting_model_datadistributioncalculator_mappings = new string [] {
					"com/scichart/charting/model/datadistributioncalculator/BaseDataDistributionCalculator:SciChart.Charting.Model.DataDistributionCalculator.BaseDataDistributionCalculator", 
					"com/scichart/charting/model/datadistributioncalculator/BaseHeatmapDataDistributionCalculator:SciChart.Charting.Model.DataDistributionCalculator.BaseHeatmapDataDistributionCalculator", 
					"com/scichart/charting/model/datadistributioncalculator/DefaultDataDistributionCalculator:SciChart.Charting.Model.DataDistributionCalculator.DefaultDataDistributionCalculator", 
					"com/scichart/charting/model/datadistributioncalculator/DefaultHeatmapDataDistributionCalculator:SciChart.Charting.Model.DataDistributionCalculator.DefaultHeatmapDataDistributionCalculator", 
					"com/scichart/charting/model/datadistributioncalculator/UserDefinedDistributionCalculator:SciChart.Charting.Model.DataDistributionCalculator.UserDefinedDistributionCalculator", 
				};
			}
			// Returns null for any class of this package that has no line in the table above. A
			// Java class added to the package resolves here only once its entry is added.
			return Lookup (package_com_scichart_charting_model_datadistributioncalculator_mappings, klass);
		}

		/// <summary>
		/// Converter for com/scichart/charting/model/dataSeries, with 12 entries. They run from
		/// DataSeries and DataSeriesCore through the update types and the Hl, Ohlc, uniform
		/// heatmap, X, Xy, Xyy and Xyz series.
		/// </summary>
		static Type lookup_com_scichart_charting_model_dataSeries_package (string klass)
		{
			if (package_com_scichart_charting_model_dataSeries_mappings == null) {
				// Only classes directly in dataSeries belong in this table.
				// com/scichart/charting/model/AxisCollection, one level up, is answered by the
				// model converter instead.
				package_com_scichart_charting_model_dataSeries_mappings = new string [] {
					"com/scichart/charting/model/dataSeries/DataSeries:SciChart.Charting.Model.DataSeries.DataSeries", 
					"com/scichart/charting/model/dataSeries/DataSeriesCore:SciChart.Charting.Model.DataSeries.DataSeriesCore", 
					"com/scichart/charting/model/dataSeries/DataSeriesType:SciChart.Charting.Model.DataSeries.DataSeriesType", 
					"com/scichart/charting/model/dataSeries/DataSeriesUpdate:SciChart.Charting.Model.DataSeries.DataSeriesUpdate", 
					"com/scichart/charting/model/dataSeries/DataSeriesUpdateCore:SciChart.Charting.Model.DataSeries.DataSeriesUpdateCore", 
					"com/scichart/charting/model/dataSeries/HlDataSeries:SciChart.Charting.Model.DataSeries.HlDataSeries", 
					"com/scichart/charting/model/dataSeries/OhlcDataSeries:SciChart.Charting.Model.DataSeries.OhlcDataSeries", 
					"com/scichart/charting/model/dataSeries/UniformHeatmapDataSeries:SciChart.Charting.Model.DataSeries.UniformHeatmapDataSeries", 
					"com/scichart/charting/model/dataSeries/XDataSeries:SciChart.Charting.Model.DataSeries.XDataSeries", 
					"com/scichart/charting/model/dataSeries/XyDataSeries:SciChart.Charting.Model.DataSeries.XyDataSeries", 
					"com/scichart/charting/model/dataSeries/XyyDataSeries:SciChart.Charting.Model.DataSeries.XyyDataSeries", 
					"com/scichart/charting/model/dataSeries/XyzDataSeries:SciChart.Charting.Model.DataSeries.XyzDataSeries", 
				};
			}
			// For example, com/scichart/charting/model/dataSeries/XyzDataSeries comes back as the
			// Type for SciChart.Charting.Model.DataSeries.XyzDataSeries. It is null if
			// Type.GetType cannot resolve that name.
			return Lookup (package_com_scichart_charting_model_dataSeries_mappings, klass);
		}

		/// <summary>
		/// Converter for com/scichart/charting/modifiers, with 39 entries. It lists the modifier
		/// base classes and the zoom, pan, pinch, rubber-band, tooltip, rollover, cursor, legend
		/// and selection modifiers. It also lists supporting types such as ExecuteOn, Placement,
		/// SourceMode, TooltipPosition and ShiftTooltipHelper.
		/// </summary>
		static Type lookup_com_scichart_charting_modifiers_package (string klass)
		{
			if (package_com_scichart_charting_modifiers_mappings == null) {
				// Two entries are inner classes: AxisDragModifierBase$AxisDragMode and
				// SwitchableModifierGroup$GroupManager. Their managed names are
				// AxisDragModifierBase/AxisDragMode and SwitchableModifierGroup/GroupManager. A
				// request for the outer class alone matches only the outer class's own entry.
				package_com_scichart_charting_modifiers_mappings = new string [] {
					"com/scichart/charting/modifiers/AnnotationCreationModifier:SciChart.Charting.Modifiers.AnnotationCreationModifier", 
					"com/scichart/charting/modifiers/AxisDragModifierBase:SciChart.Charting.Modifiers.AxisDragModifierBase", 
					"com/scichart/charting/modifiers/AxisDragModifierBase$AxisDragMode:SciChart.Charting.Modifiers.AxisDragModifierBase/AxisDragMode", 
					"com/scichart/charting/modifiers/ChartModifierBase:SciChart.Charting.Modifiers.ChartModifierBase", 
					"com/scichart/charting/modifiers/ChartModifierCore:SciChart.Charting.Modifiers.ChartModifierCore", 
					"com/scichart/charting/modifiers/CursorModifier:SciChart.Charting.Modifiers.CursorModifier", 
					"com/scichart/charting/modifiers/DefaultAnnotationFactory:SciChart.Charting.Modifiers.DefaultAnnotationFactory", 
					"com/scichart/charting/modifiers/ExecuteOn:SciChart.Charting.Modifiers.ExecuteOn", 
					"com/scichart/charting/modifiers/GestureModifierBase:SciChart.Charting.Modifiers.GestureModifierBase", 
					"com/scichart/charting/modifiers/LegendModifier:SciChart.Charting.Modifiers.LegendModifier", 
					"com/scichart/charting/modifiers/MasterSlaveTouchModifierBase:SciChart.Charting.Modifiers.MasterSlaveTouchModifierBase", 
					"com/scichart/charting/modifiers/ModifierGroup:SciChart.Charting.Modifiers.ModifierGroup", 
					"com/scichart/charting/modifiers/PieChartGestureModifierBase:SciChart.Charting.Modifiers.PieChartGestureModifierBase", 
					"com/scichart/charting/modifiers/PieChartLegendModifier:SciChart.Charting.Modifiers.PieChartLegendModifier", 
					"com/scichart/charting/modifiers/PieChartMasterSlaveTouchModifierBase:SciChart.Charting.Modifiers.PieChartMasterSlaveTouchModifierBase", 
					"com/scichart/charting/modifiers/PieChartModifierBase:SciChart.Charting.Modifiers.PieChartModifierBase", 
					"com/scichart/charting/modifiers/PieChartTooltipModifier:SciChart.Charting.Modifiers.PieChartTooltipModifier", 
					"com/scichart/charting/modifiers/PieChartTooltipModifierBase:SciChart.Charting.Modifiers.PieChartTooltipModifierBase", 
					"com/scichart/charting/modifiers/PieChartTouchModifierBase:SciChart.Charting.Modifiers.PieChartTouchModifierBase", 
					"com/scichart/charting/modifiers/PieSegmentSelectionModifier:SciChart.Charting.Modifiers.PieSegmentSelectionModifier", 
					"com/scichart/charting/modifiers/PinchZoomModifier:SciChart.Charting.Modifiers.PinchZoomModifier", 
					"com/scichart/charting/modifiers/Placement:SciChart.Charting.Modifiers.Placement", 
					"com/scichart/charting/modifiers/RolloverModifier:SciChart.Charting.Modifiers.RolloverModifier", 
					"com/scichart/charting/modifiers/RubberBandXyZoomModifier:SciChart.Charting.Modifiers.RubberBandXyZoomModifier", 
					"com/scichart/charting/modifiers/ScaleModifierBase:SciChart.Charting.Modifiers.ScaleModifierBase", 
					"com/scichart/charting/modifiers/SeriesSelectionModifier:SciChart.Charting.Modifiers.SeriesSelectionModifier", 
					"com/scichart/charting/modifiers/ShiftTooltipHelper:SciChart.Charting.Modifiers.ShiftTooltipHelper", 
					"com/scichart/charting/modifiers/SourceMode:SciChart.Charting.Modifiers.SourceMode", 
					"com/scichart/charting/modifiers/SwitchableModifierGroup:SciChart.Charting.Modifiers.SwitchableModifierGroup", 
					"com/scichart/charting/modifiers/SwitchableModifierGroup$GroupManager:SciChart.Charting.Modifiers.SwitchableModifierGroup/GroupManager", 
					"com/scichart/charting/modifiers/TooltipModifier:SciChart.Charting.Modifiers.TooltipModifier", 
					"com/scichart/charting/modifiers/TooltipModifierBase:SciChart.Charting.Modifiers.TooltipModifierBase", 
					"com/scichart/charting/modifiers/TooltipModifierWithAxisLabelsBase:SciChart.Charting.Modifiers.TooltipModifierWithAxisLabelsBase", 
					"com/scichart/charting/modifiers/TooltipPosition:SciChart.Charting.Modifiers.TooltipPosition", 
					"com/scichart/charting/modifiers/TouchModifierBase:SciChart.Charting.Modifiers.TouchModifierBase", 
					"com/scichart/charting/modifiers/XAxisDragModifier:SciChart.Charting.Modifiers.XAxisDragModifier", 
					"com/scichart/charting/modifiers/YAxisDragModifier:SciChart.Charting.Modifiers.YAxisDragModifier", 
					"com/scichart/charting/modifiers/ZoomExtentsModifier:SciChart.Charting.Modifiers.ZoomExtentsModifier", 
					"com/scichart/charting/modifiers/ZoomPanModifier:SciChart.Charting.Modifiers.ZoomPanModifier", 
				};
			}
			// The 39 strings are allocated on the first request for any modifiers class. Later
			// requests reach this line straight from the null test with the cached array.
			return Lookup (package_com_scichart_charting_modifiers_mappings, klass);
		}

		/// <summary>
		/// Converter for com/scichart/charting/modifiers/behaviors, with 23 entries covering
		/// tooltip, rollover, crosshair, cross and drawable behaviors and their layout helpers. It
		/// is registered separately from com/scichart/charting/modifiers, so behavior classes are
		/// never found in the modifiers table.
		/// </summary>
		static Type lookup_com_scichart_charting_modifiers_behaviors_package (string klass)
		{
			if (package_com_scichart_charting_modifiers_behaviors_mappings == null) {
				// VerticalSliceBehaviorBase contributes two inner-class entries, $SliceLayout and
				// $SliceLayoutParams, alongside its outer entry. The outer class and each nested
				// one therefore resolve independently.
				package_com_scichart_charting_modifiers_behaviors_mappings = new string [] {
					"com/scichart/charting/modifiers/behaviors/AxisTooltipsBehavior:SciChart.Charting.Modifiers.Behaviors.AxisTooltipsBehavior", 
					"com/scichart/charting/modifiers/behaviors/AxisTooltipsBehaviorBase:SciChart.Charting.Modifiers.Behaviors.AxisTooltipsBehaviorBase", 
					"com/scichart/charting/modifiers/behaviors/CrossDrawableBehavior:SciChart.Charting.Modifiers.Behaviors.CrossDrawableBehavior", 
					"com/scichart/charting/modifiers/behaviors/CursorCrosshairDrawableBehavior:SciChart.Charting.Modifiers.Behaviors.CursorCrosshairDrawableBehavior", 
					"com/scichart/charting/modifiers/behaviors/CursorModifierTooltip:SciChart.Charting.Modifiers.Behaviors.CursorModifierTooltip", 
					"com/scichart/charting/modifiers/behaviors/CursorTooltipBehavior:SciChart.Charting.Modifiers.Behaviors.CursorTooltipBehavior", 
					"com/scichart/charting/modifiers/behaviors/DrawableBehavior:SciChart.Charting.Modifiers.Behaviors.DrawableBehavior", 
					"com/scichart/charting/modifiers/behaviors/ModifierBehavior:SciChart.Charting.Modifiers.Behaviors.ModifierBehavior", 
					"com/scichart/charting/modifiers/behaviors/PieChartCrossDrawableBehavior:SciChart.Charting.Modifiers.Behaviors.PieChartCrossDrawableBehavior", 
					"com/scichart/charting/modifiers/behaviors/PieChartTooltipBehavior:SciChart.Charting.Modifiers.Behaviors.PieChartTooltipBehavior", 
					"com/scichart/charting/modifiers/behaviors/PieChartTooltipBehaviorBase:SciChart.Charting.Modifiers.Behaviors.PieChartTooltipBehaviorBase", 
					"com/scichart/charting/modifiers/behaviors/RolloverBehavior:SciChart.Charting.Modifiers.Behaviors.RolloverBehavior", 
					"com/scichart/charting/modifiers/behaviors/RolloverVerticalLineDrawableBehavior:SciChart.Charting.Modifiers.Behaviors.RolloverVerticalLineDrawableBehavior", 
					"com/scichart/charting/modifiers/behaviors/Slice:SciChart.Charting.Modifiers.Behaviors.Slice", 
					"com/scichart/charting/modifiers/behaviors/TooltipBehavior:SciChart.Charting.Modifiers.Behaviors.TooltipBehavior", 
					"com/scichart/charting/modifiers/behaviors/TooltipBehaviorBase:SciChart.Charting.Modifiers.Behaviors.TooltipBehaviorBase", 
					"com/scichart/charting/modifiers/behaviors/TooltipContainerBase:SciChart.Charting.Modifiers.Behaviors.TooltipContainerBase", 
					"com/scichart/charting/modifiers/behaviors/TooltipLayout:SciChart.Charting.Modifiers.Behaviors.TooltipLayout", 
					"com/scichart/charting/modifiers/behaviors/TooltipLayoutHelper:SciChart.Charting.Modifiers.Behaviors.TooltipLayoutHelper", 
					"com/scichart/charting/modifiers/behaviors/TooltipModifierTooltip:SciChart.Charting.Modifiers.Behaviors.TooltipModifierTooltip", 
					"com/scichart/charting/modifiers/behaviors/VerticalSliceBehaviorBase:SciChart.Charting.Modifiers.Behaviors.VerticalSliceBehaviorBase", 
					"com/scichart/charting/modifiers/behaviors/VerticalSliceBehaviorBase$SliceLayout:SciChart.Charting.Modifiers.Behaviors.VerticalSliceBehaviorBase/SliceLayout", 
					"com/scichart/charting/modifiers/behaviors/VerticalSliceBehaviorBase$SliceLayoutParams:SciChart.Charting.Modifiers.Behaviors.VerticalSliceBehaviorBase/SliceLayoutParams", 
				};
			}
			// For example, com/scichart/charting/modifiers/behaviors/Slice resolves to
			// SciChart.Charting.Modifiers.Behaviors.Slice.
			return Lookup (package_com_scichart_charting_modifiers_behaviors_mappings, klass);
		}

		/// <summary>
		/// Converter for the com/scichart/charting/numerics package itself, whose table has a
		/// single entry, AxisProviderBase. The numerics subpackages each have their own converter
		/// and table.
		/// </summary>
		static Type lookup_com_scichart_charting_numerics_package (string klass)
		{
			if (package_com_scichart_charting_numerics_mappings == null) {
				package_com_scichart_charting_numerics_mappings = new string [] {
					"com/scichart/charting/numerics/AxisProviderBase:SciChart.Charting.Numerics.AxisProviderBase", 
				};
			}
			// com/scichart/charting/numerics/AxisProviderBase is the only name that can produce a
			// non-null result from this converter.
			return Lookup (package_com_scichart_charting_numerics_mappings, klass);
		}

		/// <summary>
		/// Converter for com/scichart/charting/numerics/coordinateCalculators. Only
		/// com/scichart/charting/numerics/coordinateCalculators/CoordinateCalculatorFactory is
		/// mapped, to SciChart.Charting.Numerics.CoordinateCalculators.CoordinateCalculatorFactory.
		/// </summary>
		static Type lookup_com_scichart_charting_numerics_coordinateCalculators_package (string klass)
		{
			if (package_com_scichart_charting_numerics_coordinateCalculators_mappings == null) {
				package_com_scichart_charting_numerics_coordinateCalculators_mappings = new string [] {
					"com/scichart/charting/numerics/coordinateCalculators/CoordinateCalculatorFactory:SciChart.Charting.Numerics.CoordinateCalculators.CoordinateCalculatorFactory", 
				};
			}
			return Lookup (package_com_scichart_charting_numerics_coordinateCalculators_mappings, klass);
		}

		/// <summary>
		/// Converter for com/scichart/charting/numerics/deltaCalculators, with 6 entries: AxisDelta
		/// plus the date, logarithmic and numeric delta calculators and their two bases. For
		/// instance, com/scichart/charting/numerics/deltaCalculators/LogarithmicDeltaCalculator
		/// maps to SciChart.Charting.Numerics.DeltaCalculators.LogarithmicDeltaCalculator.
		/// </summary>
		static Type lookup_com_scichart_charting_numerics_deltaCalculators_package (string klass)
		{
			if (package_com_scichart_charting_numerics_deltaCalculators_mappings == null) {
				package_com_scichart_charting_numerics_deltaCalculators_mappings = new string [] {
					"com/scichart/charting/numerics/deltaCalculators/AxisDelta:SciChart.Charting.Numerics.DeltaCalculators.AxisDelta", 
					"com/scichart/charting/numerics/deltaCalculators/DateDeltaCalculator:SciChart.Charting.Numerics.DeltaCalculators.DateDeltaCalculator", 
					"com/scichart/charting/numerics/deltaCalculators/DateDeltaCalculatorBase:SciChart.Charting.Numerics.DeltaCalculators.DateDeltaCalculatorBase", 
					"com/scichart/charting/numerics/deltaCalculators/LogarithmicDeltaCalculator:SciChart.Charting.Numerics.DeltaCalculators.LogarithmicDeltaCalculator", 
					"com/scichart/charting/numerics/deltaCalculators/NumericDeltaCalculator:SciChart.Charting.Numerics.DeltaCalculators.NumericDeltaCalculator", 
					"com/scichart/charting/numerics/deltaCalculators/NumericDeltaCalculatorBase:SciChart.Charting.Numerics.DeltaCalculators.NumericDeltaCalculatorBase", 
				};
			}
			// com/scichart/charting/numerics/deltaCalculators/AxisDelta maps to
			// SciChart.Charting.Numerics.DeltaCalculators.AxisDelta before Type.GetType is
			// applied.
			return Lookup (package_com_scichart_charting_numerics_deltaCalculators_mappings, klass);
		}

		/// <summary>
		/// Converter for com/scichart/charting/numerics/labelProviders, with 15 entries. They list
		/// label providers and label formatters in date, numeric, logarithmic, log-base,
		/// scientific, simple and trade-chart variants, plus their bases.
		/// </summary>
		static Type lookup_com_scichart_charting_numerics_labelProviders_package (string klass)
		{
			if (package_com_scichart_charting_numerics_labelProviders_mappings == null) {
				// Formatter and provider types with the same stem, such as NumericLabelFormatter
				// and NumericLabelProvider, have separate entries. Each Java class needs its own
				// line to be found.
				package_com_scichart_charting_numerics_labelProviders_mappings = new string [] {
					"com/scichart/charting/numerics/labelProviders/CategoryLabelProviderBase:SciChart.Charting.Numerics.LabelProviders.CategoryLabelProviderBase", 
					"com/scichart/charting/numerics/labelProviders/DateLabelFormatter:SciChart.Charting.Numerics.LabelProviders.DateLabelFormatter", 
					"com/scichart/charting/numerics/labelProviders/DateLabelProvider:SciChart.Charting.Numerics.LabelProviders.DateLabelProvider", 
					"com/scichart/charting/numerics/labelProviders/FormatterLabelProviderBase:SciChart.Charting.Numerics.LabelProviders.FormatterLabelProviderBase", 
					"com/scichart/charting/numerics/labelProviders/LabelProviderBase:SciChart.Charting.Numerics.LabelProviders.LabelProviderBase", 
					"com/scichart/charting/numerics/labelProviders/LogarithmicNumericLabelFormatter:SciChart.Charting.Numerics.LabelProviders.LogarithmicNumericLabelFormatter", 
					"com/scichart/charting/numerics/labelProviders/LogarithmicNumericLabelProvider:SciChart.Charting.Numerics.LabelProviders.LogarithmicNumericLabelProvider", 
					"com/scichart/charting/numerics/labelProviders/LogBaseNumericLabelFormatter:SciChart.Charting.Numerics.LabelProviders.LogBaseNumericLabelFormatter", 
					"com/scichart/charting/numerics/labelProviders/NumericLabelFormatter:SciChart.Charting.Numerics.LabelProviders.NumericLabelFormatter", 
					"com/scichart/charting/numerics/labelProviders/NumericLabelFormatterBase:SciChart.Charting.Numerics.LabelProviders.NumericLabelFormatterBase", 
					"com/scichart/charting/numerics/labelProviders/NumericLabelProvider:SciChart.Charting.Numerics.LabelProviders.NumericLabelProvider", 
					"com/scichart/charting/numerics/labelProviders/ScientificNumericLabelFormatter:SciChart.Charting.Numerics.LabelProviders.ScientificNumericLabelFormatter", 
					"com/scichart/charting/numerics/labelProviders/SimpleNumericLabelFormatter:SciChart.Charting.Numerics.LabelProviders.SimpleNumericLabelFormatter", 
					"com/scichart/charting/numerics/labelProviders/TradeChartAxisLabelFormatter:SciChart.Charting.Numerics.LabelProviders.TradeChartAxisLabelFormatter", 
					"com/scichart/charting/numerics/labelProviders/TradeChartAxisLabelProvider:SciChart.Charting.Numerics.LabelProviders.TradeChartAxisLabelProvider", 
				};
			}
			// For example,
			// com/scichart/charting/numerics/labelProviders/TradeChartAxisLabelProvider returns
			// the Type for SciChart.Charting.Numerics.LabelProviders.TradeChartAxisLabelProvider.
			return Lookup (package_com_scichart_charting_numerics_labelProviders_mappings, klass);
		}

		/// <summary>
		/// Converter for com/scichart/charting/numerics/tickCoordinatesProviders, with 4 entries:
		/// the default and edit-mode providers, their base, and TickCoordinates.
		/// </summary>
		static Type lookup_com_scichart_charting_numerics_tickCoordinatesProviders_package (string klass)
		{
			if (package_com_scichart_charting_numerics_tickCoordinatesProviders_mappings == null) {
				package_com_scichart_charting_numerics_tickCoordinatesProviders_mappings = new string [] {
					"com/scichart/charting/numerics/tickCoordinatesProviders/DefaultTickCoordinatesProvider:SciChart.Charting.Numerics.TickCoordinatesProviders.DefaultTickCoordinatesProvider", 
					"com/scichart/charting/numerics/tickCoordinatesProviders/TickCoordinates:SciChart.Charting.Numerics.TickCoordinatesProviders.TickCoordinates", 
					"com/scichart/charting/numerics/tickCoordinatesProviders/TickCoordinatesProviderBase:SciChart.Charting.Numerics.TickCoordinatesProviders.TickCoordinatesProviderBase", 
					"com/scichart/charting/numerics/tickCoordinatesProviders/TickCoordinatesProviderForSurfaceInEditMode:SciChart.Charting.Numerics.TickCoordinatesProviders.TickCoordinatesProviderForSurfaceInEditMode", 
				};
			}
			// com/scichart/charting/numerics/tickCoordinatesProviders/DefaultTickCoordinatesProvider
			// returns the Type for
			// SciChart.Charting.Numerics.TickCoordinatesProviders.DefaultTickCoordinatesProvider.
			return Lookup (package_com_scichart_charting_numerics_tickCoordinatesProviders_mappings, klass);
		}

		/// <summary>
		/// Converter for com/scichart/charting/numerics/tickProviders, with 8 entries. They are
		/// AxisTicks, TickProvider, NumericTickProviderBase, and the category, date, delta,
		/// logarithmic and numeric tick providers.
		/// </summary>
		static Type lookup_com_scichart_charting_numerics_tickProviders_package (string klass)
		{
			if (package_com_scichart_charting_numerics_tickProviders_mappings == null) {
				package_com_scichart_charting_numerics_tickProviders_mappings = new string [] {
					"com/scichart/charting/numerics/tickProviders/AxisTicks:SciChart.Charting.Numerics.TickProviders.AxisTicks", 
					"com/scichart/charting/numerics/tickProviders/CategoryTickProvider:SciChart.Charting.Numerics.TickProviders.CategoryTickProvider", 
					"com/scichart/charting/numerics/tickProviders/DateTickProvider:SciChart.Charting.Numerics.TickProviders.DateTickProvider", 
					"com/scichart/charting/numerics/tickProviders/DeltaTickProvider:SciChart.Charting.Numerics.TickProviders.DeltaTickProvider", 
					"com/scichart/charting/numerics/tickProviders/LogarithmicNumericTickProvider:SciChart.Charting.Numerics.TickProviders.LogarithmicNumericTickProvider", 
					"com/scichart/charting/numerics/tickProviders/NumericTickProvider:SciChart.Charting.Numerics.TickProviders.NumericTickProvider", 
					"com/scichart/charting/numerics/tickProviders/NumericTickProviderBase:SciChart.Charting.Numerics.TickProviders.NumericTickProviderBase", 
					"com/scichart/charting/numerics/tickProviders/TickProvider:SciChart.Charting.Numerics.TickProviders.TickProvider", 
				};
			}
			// Asking this converter for
			// com/scichart/charting/numerics/tickCoordinatesProviders/TickCoordinates returns
			// null. That class is only in the tickCoordinatesProviders table, although both
			// packages sit under numerics.
			return Lookup (package_com_scichart_charting_numerics_tickProviders_mappings, klass);
		}

		/// <summary>
		/// Converter for com/scichart/charting/strategyManager, with 3 entries: CoordinateSystem,
		/// CoordinateSystemMessage and DefaultStrategyManager, each mapped into
		/// SciChart.Charting.StrategyManager.
		/// </summary>
		static Type lookup_com_scichart_charting_strategyManager_package (string klass)
		{
			if (package_com_scichart_charting_strategyManager_mappings == null) {
				package_com_scichart_charting_strategyManager_mappings = new string [] {
					"com/scichart/charting/strategyManager/CoordinateSystem:SciChart.Charting.StrategyManager.CoordinateSystem", 
					"com/scichart/charting/strategyManager/CoordinateSystemMessage:SciChart.Charting.StrategyManager.CoordinateSystemMessage", 
					"com/scichart/charting/strategyManager/DefaultStrategyManager:SciChart.Charting.StrategyManager.DefaultStrategyManager", 
				};
			}
			return Lookup (package_com_scichart_charting_strategyManager_mappings, klass);
		}

		/// <summary>
		/// Converter for com/scichart/charting/themes. Its 2 entries map ThemeColorProvider and
		/// ThemeManager into SciChart.Charting.Themes.
		/// </summary>
		static Type lookup_com_scichart_charting_themes_package (string klass)
		{
			if (package_com_scichart_charting_themes_mappings == null) {
				package_com_scichart_charting_themes_mappings = new string [] {
					"com/scichart/charting/themes/ThemeColorProvider:SciChart.Charting.Themes.ThemeColorProvider", 
					"com/scichart/charting/themes/ThemeManager:SciChart.Charting.Themes.ThemeManager", 
				};
			}
			return Lookup (package_com_scichart_charting_themes_mappings, klass);
		}

		/// <summary>
		/// Converter for com/scichart/charting/utility, with 13 entries mapped one-to-one into
		/// SciChart.Charting.Utility. They cover helpers, read-write locks, message types, a
		/// lockable observable collection and a two-finger double-tap detector.
		/// </summary>
		static Type lookup_com_scichart_charting_utility_package (string klass)
		{
			if (package_com_scichart_charting_utility_mappings == null) {
				package_com_scichart_charting_utility_mappings = new string [] {
					"com/scichart/charting/utility/BezierCurveInterpolator:SciChart.Charting.Utility.BezierCurveInterpolator", 
					"com/scichart/charting/utility/ChangeListenerHelpers:SciChart.Charting.Utility.ChangeListenerHelpers", 
					"com/scichart/charting/utility/DefaultBezierControlPointsProvider:SciChart.Charting.Utility.DefaultBezierControlPointsProvider", 
					"com/scichart/charting/utility/DisplayMetricsTransformer:SciChart.Charting.Utility.DisplayMetricsTransformer", 
					"com/scichart/charting/utility/InvalidateMessage:SciChart.Charting.Utility.InvalidateMessage", 
					"com/scichart/charting/utility/LockableObservableCollection:SciChart.Charting.Utility.LockableObservableCollection", 
					"com/scichart/charting/utility/MultiReadWriteLock:SciChart.Charting.Utility.MultiReadWriteLock", 
					"com/scichart/charting/utility/Predicates:SciChart.Charting.Utility.Predicates", 
					"com/scichart/charting/utility/ReadWriteLock:SciChart.Charting.Utility.ReadWriteLock", 
					"com/scichart/charting/utility/RectUtil:SciChart.Charting.Utility.RectUtil", 
					"com/scichart/charting/utility/ResizedMessage:SciChart.Charting.Utility.ResizedMessage", 
					"com/scichart/charting/utility/SimpleTwoFingerDoubleTapDetector:SciChart.Charting.Utility.SimpleTwoFingerDoubleTapDetector", 
					"com/scichart/charting/utility/ZoomExtentsMessage:SciChart.Charting.Utility.ZoomExtentsMessage", 
				};
			}
			// For example, com/scichart/charting/utility/ZoomExtentsMessage returns the Type for
			// SciChart.Charting.Utility.ZoomExtentsMessage. The propertyHelpers classes below
			// utility are not in this table.
			return Lookup (package_com_scichart_charting_utility_mappings, klass);
		}

		/// <summary>
		/// Converter for com/scichart/charting/utility/propertyHelpers, with 5 entries for the
		/// property helper types, mapped into SciChart.Charting.Utility.PropertyHelpers. The
		/// segment propertyHelpers becomes PropertyHelpers.
		/// </summary>
		static Type lookup_com_scichart_charting_utility_propertyHelpers_package (string klass)
		{
			if (package_com_scichart_charting_utility_propertyHelpers_mappings == null) {
				package_com_scichart_charting_utility_propertyHelpers_mappings = new string [] {
					"com/scichart/charting/utility/propertyHelpers/AttachableCollectionPropertyHelper:SciChart.Charting.Utility.PropertyHelpers.AttachableCollectionPropertyHelper", 
					"com/scichart/charting/utility/propertyHelpers/AxesPropertyHelper:SciChart.Charting.Utility.PropertyHelpers.AxesPropertyHelper", 
					"com/scichart/charting/utility/propertyHelpers/CollectionPropertyHelper:SciChart.Charting.Utility.PropertyHelpers.CollectionPropertyHelper", 
					"com/scichart/charting/utility/propertyHelpers/PropertyHelper:SciChart.Charting.Utility.PropertyHelpers.PropertyHelper", 
					"com/scichart/charting/utility/propertyHelpers/RenderableSeriesPropertyHelper:SciChart.Charting.Utility.PropertyHelpers.RenderableSeriesPropertyHelper", 
				};
			}
			// com/scichart/charting/utility/propertyHelpers/AxesPropertyHelper returns the Type
			// for SciChart.Charting.Utility.PropertyHelpers.AxesPropertyHelper. A class directly
			// in utility, such as RectUtil, is not listed here and gives null.
			return Lookup (package_com_scichart_charting_utility_propertyHelpers_mappings, klass);
		}

		/// <summary>
		/// Converter for com/scichart/charting/viewportManagers, with 3 entries:
		/// DefaultViewportManager, ViewportManagerBase and ViewportManagerBase2D. Names that differ
		/// only by a suffix, such as the last two, each need their own line.
		/// </summary>
		static Type lookup_com_scichart_charting_viewportManagers_package (string klass)
		{
			if (package_com_scichart_charting_viewportManagers_mappings == null) {
				package_com_scichart_charting_viewportManagers_mappings = new string [] {
					"com/scichart/charting/viewportManagers/DefaultViewportManager:SciChart.Charting.ViewportManagers.DefaultViewportManager", 
					"com/scichart/charting/viewportManagers/ViewportManagerBase:SciChart.Charting.ViewportManagers.ViewportManagerBase", 
					"com/scichart/charting/viewportManagers/ViewportManagerBase2D:SciChart.Charting.ViewportManagers.ViewportManagerBase2D", 
				};
			}
			// A request for com/scichart/charting/viewportManagers/ViewportManagerBase2D matches
			// its own entry and yields SciChart.Charting.ViewportManagers.ViewportManagerBase2D.
			return Lookup (package_com_scichart_charting_viewportManagers_mappings, klass);
		}

		/// <summary>
		/// Converter for com/scichart/charting/visuals/animations, with 36 entries. They are
		/// render-pass data transformations in scale, translate, sweep, wave and spline forms for
		/// Xy, Xyy, Xyz, Hl, Ohlc and stacked Xy data. The table also holds the transformation
		/// bases, CompositeTransformation, AnimationsHelper and TransformationHelpers.
		/// </summary>
		static Type lookup_com_scichart_charting_visuals_animations_package (string klass)
		{
			if (package_com_scichart_charting_visuals_animations_mappings == null) {
				package_com_scichart_charting_visuals_animations_mappings = new string [] {
					"com/scichart/charting/visuals/animations/AnimationsHelper:SciChart.Charting.Visuals.Animations.AnimationsHelper", 
					"com/scichart/charting/visuals/animations/BaseRenderPassDataTransformation:SciChart.Charting.Visuals.Animations.BaseRenderPassDataTransformation", 
					"com/scichart/charting/visuals/animations/CompositeTransformation:SciChart.Charting.Visuals.Animations.CompositeTransformation", 
					"com/scichart/charting/visuals/animations/ScaleHlTransformation:SciChart.Charting.Visuals.Animations.ScaleHlTransformation", 
					"com/scichart/charting/visuals/animations/ScaleOhlcTransformation:SciChart.Charting.Visuals.Animations.ScaleOhlcTransformation", 
					"com/scichart/charting/visuals/animations/ScaleStackedXyTransformation:SciChart.Charting.Visuals.Animations.ScaleStackedXyTransformation", 
					"com/scichart/charting/visuals/animations/ScaleTransformationBase:SciChart.Charting.Visuals.Animations.ScaleTransformationBase", 
					"com/scichart/charting/visuals/animations/ScaleXyTransformation:SciChart.Charting.Visuals.Animations.ScaleXyTransformation", 
					"com/scichart/charting/visuals/animations/ScaleXyyTransformation:SciChart.Charting.Visuals.Animations.ScaleXyyTransformation", 
					"com/scichart/charting/visuals/animations/ScaleXyzTransformation:SciChart.Charting.Visuals.Animations.ScaleXyzTransformation", 
					"com/scichart/charting/visuals/animations/SplineScaleXyTransformation:SciChart.Charting.Visuals.Animations.SplineScaleXyTransformation", 
					"com/scichart/charting/visuals/animations/SplineScaleXyyTransformation:SciChart.Charting.Visuals.Animations.SplineScaleXyyTransformation", 
					"com/scichart/charting/visuals/animations/SplineSweepXyTransformation:SciChart.Charting.Visuals.Animations.SplineSweepXyTransformation", 
					"com/scichart/charting/visuals/animations/SplineSweepXyyTransformation:SciChart.Charting.Visuals.Animations.SplineSweepXyyTransformation", 
					"com/scichart/charting/visuals/animations/SplineWaveXyTransformation:SciChart.Charting.Visuals.Animations.SplineWaveXyTransformation", 
					"com/scichart/charting/visuals/animations/SplineWaveXyyTransformation:SciChart.Charting.Visuals.Animations.SplineWaveXyyTransformation", 
					"com/scichart/charting/visuals/animations/SplineXyTranslateXTransformation:SciChart.Charting.Visuals.Animations.SplineXyTranslateXTransformation", 
					"com/scichart/charting/visuals/animations/SplineXyTranslateYTransformation:SciChart.Charting.Visuals.Animations.SplineXyTranslateYTransformation", 
					"com/scichart/charting/visuals/animations/SplineXyyTranslateXTransformation:SciChart.Charting.Visuals.Animations.SplineXyyTranslateXTransformation", 
					"com/scichart/charting/visuals/animations/SplineXyyTranslateYTransformation:SciChart.Charting.Visuals.Animations.SplineXyyTranslateYTransformation", 
					"com/scichart/charting/visuals/animations/SweepXyTransformation:SciChart.Charting.Visuals.Animations.SweepXyTransformation", 
					"com/scichart/charting/visuals/animations/SweepXyyTransformation:SciChart.Charting.Visuals.Animations.SweepXyyTransformation", 
					"com/scichart/charting/visuals/animations/TransformationHelpers:SciChart.Charting.Visuals.Animations.TransformationHelpers", 
					"com/scichart/charting/visuals/animations/TranslateHlTransformation:SciChart.Charting.Visuals.Animations.TranslateHlTransformation", 
					"com/scichart/charting/visuals/animations/TranslateOhlcTransformation:SciChart.Charting.Visuals.Animations.TranslateOhlcTransformation", 
					"com/scichart/charting/visuals/animations/TranslateStackedXyTransformation:SciChart.Charting.Visuals.Animations.TranslateStackedXyTransformation", 
					"com/scichart/charting/visuals/animations/TranslateXTransformation:SciChart.Charting.Visuals.Animations.TranslateXTransformation", 
					"com/scichart/charting/visuals/animations/TranslateXyTransformation:SciChart.Charting.Visuals.Animations.TranslateXyTransformation", 
					"com/scichart/charting/visuals/animations/TranslateXyTransformationBase:SciChart.Charting.Visuals.Animations.TranslateXyTransformationBase", 
					"com/scichart/charting/visuals/animations/TranslateXyyTransformation:SciChart.Charting.Visuals.Animations.TranslateXyyTransformation", 
					"com/scichart/charting/visuals/animations/WaveHlTransformation:SciChart.Charting.Visuals.Animations.WaveHlTransformation", 
					"com/scichart/charting/visuals/animations/WaveOhlcTransformation:SciChart.Charting.Visuals.Animations.WaveOhlcTransformation", 
					"com/scichart/charting/visuals/animations/WaveStackedXyTransformation:SciChart.Charting.Visuals.Animations.WaveStackedXyTransformation", 
					"com/scichart/charting/visuals/animations/WaveTransformationBase:SciChart.Charting.Visuals.Animations.WaveTransformationBase", 
					"com/scichart/charting/visuals/animations/WaveXyTransformation:SciChart.Charting.Visuals.Animations.WaveXyTransformation", 
					"com/scichart/charting/visuals/animations/WaveXyyTransformation:SciChart.Charting.Visuals.Animations.WaveXyyTransformation", 
				};
			}
			// Tracing com/scichart/charting/visuals/animations/SweepXyTransformation:
			// LookupTypeMapping yields SciChart.Charting.Visuals.Animations.SweepXyTransformation,
			// and Type.GetType turns that into the Type, or into null if it cannot resolve it.
			return Lookup (package_com_scichart_charting_visuals_animations_mappings, klass);
		}

		/// <summary>
		/// Converter for com/scichart/charting/visuals/annotations, with 42 entries. Twelve of them
		/// are inner placement-strategy classes written Outer$Inner. For example,
		/// BoxAnnotation$CartesianAnnotationPlacementStrategy is mapped to
		/// BoxAnnotation/CartesianAnnotationPlacementStrategy. An annotation and its strategy are
		/// therefore looked up as two separate names.
		/// </summary>
		static Type lookup_com_scichart_charting_visuals_annotations_package (string klass)
		{
			if (package_com_scichart_charting_visuals_annotations_mappings == null) {
				// Several inner classes share the simple name CartesianAnnotationPlacementStrategy
				// under different outer classes. They stay distinct because each entry carries its
				// outer class before the $. A request must name the outer class to reach the right
				// one.
				package_com_scichart_charting_visuals_annotations_mappings = new string [] {
					"com/scichart/charting/visuals/annotations/AdornerLayer:SciChart.Charting.Visuals.Annotations.AdornerLayer", 
					"com/scichart/charting/visuals/annotations/AnchorPointAnnotation:SciChart.Charting.Visuals.Annotations.AnchorPointAnnotation", 
					"com/scichart/charting/visuals/annotations/AnchorPointAnnotation$CartesianAnchorPointAnnotationPlacementStrategyBase:SciChart.Charting.Visuals.Annotations.AnchorPointAnnotation/CartesianAnchorPointAnnotationPlacementStrategyBase", 
					"com/scichart/charting/visuals/annotations/AnnotationBase:SciChart.Charting.Visuals.Annotations.AnnotationBase", 
					"com/scichart/charting/visuals/annotations/AnnotationBase$CartesianAnnotationPlacementStrategyBase:SciChart.Charting.Visuals.Annotations.AnnotationBase/CartesianAnnotationPlacementStrategyBase", 
					"com/scichart/charting/visuals/annotations/AnnotationCoordinateMode:SciChart.Charting.Visuals.Annotations.AnnotationCoordinateMode", 
					"com/scichart/charting/visuals/annotations/AnnotationCoordinates:SciChart.Charting.Visuals.Annotations.AnnotationCoordinates", 
					"com/scichart/charting/visuals/annotations/AnnotationLabel:SciChart.Charting.Visuals.Annotations.AnnotationLabel", 
					"com/scichart/charting/visuals/annotations/AnnotationLabelCollection:SciChart.Charting.Visuals.Annotations.AnnotationLabelCollection", 
					"com/scichart/charting/visuals/annotations/AnnotationPlacementStrategyBase:SciChart.Charting.Visuals.Annotations.AnnotationPlacementStrategyBase", 
					"com/scichart/charting/visuals/annotations/AnnotationSurface:SciChart.Charting.Visuals.Annotations.AnnotationSurface", 
					"com/scichart/charting/visuals/annotations/AnnotationSurfaceEnum:SciChart.Charting.Visuals.Annotations.AnnotationSurfaceEnum", 
					"com/scichart/charting/visuals/annotations/AxisLabelAnnotation:SciChart.Charting.Visuals.Annotations.AxisLabelAnnotation", 
					"com/scichart/charting/visuals/annotations/AxisLabelAnnotation$CartesianAnnotationPlacementStrategy:SciChart.Charting.Visuals.Annotations.AxisLabelAnnotation/CartesianAnnotationPlacementStrategy", 
					"com/scichart/charting/visuals/annotations/AxisMarkerAnnotation:SciChart.Charting.Visuals.Annotations.AxisMarkerAnnotation", 
					"com/scichart/charting/visuals/annotations/AxisMarkerAnnotation$CartesianAnnotationPlacementStrategy:SciChart.Charting.Visuals.Annotations.AxisMarkerAnnotation/CartesianAnnotationPlacementStrategy", 
					"com/scichart/charting/visuals/annotations/BoxAnnotation:SciChart.Charting.Visuals.Annotations.BoxAnnotation", 
					"com/scichart/charting/visuals/annotations/BoxAnnotation$CartesianAnnotationPlacementStrategy:SciChart.Charting.Visuals.Annotations.BoxAnnotation/CartesianAnnotationPlacementStrategy", 
					"com/scichart/charting/visuals/annotations/CustomAnnotation:SciChart.Charting.Visuals.Annotations.CustomAnnotation", 
					"com/scichart/charting/visuals/annotations/CustomAnnotation$CartesianAnnotationPlacementStrategy:SciChart.Charting.Visuals.Annotations.CustomAnnotation/CartesianAnnotationPlacementStrategy", 
					"com/scichart/charting/visuals/annotations/DefaultAnnotationSelectionDrawable:SciChart.Charting.Visuals.Annotations.DefaultAnnotationSelectionDrawable", 
					"com/scichart/charting/visuals/annotations/DefaultFormattedValueProvider:SciChart.Charting.Visuals.Annotations.DefaultFormattedValueProvider", 
					"com/scichart/charting/visuals/annotations/EllipseResizingGrip:SciChart.Charting.Visuals.Annotations.EllipseResizingGrip", 
					"com/scichart/charting/visuals/annotations/HorizontalAnchorPoint:SciChart.Charting.Visuals.Annotations.HorizontalAnchorPoint", 
					"com/scichart/charting/visuals/annotations/HorizontalLineAnnotation:SciChart.Charting.Visuals.Annotations.HorizontalLineAnnotation", 
					"com/scichart/charting/visuals/annotations/HorizontalLineAnnotation$CartesianAnnotationPlacementStrategy:SciChart.Charting.Visuals.Annotations.HorizontalLineAnnotation/CartesianAnnotationPlacementStrategy", 
					"com/scichart/charting/visuals/annotations/LabelPlacement:SciChart.Charting.Visuals.Annotations.LabelPlacement", 
					"com/scichart/charting/visuals/annotations/LineAnnotation:SciChart.Charting.Visuals.Annotations.LineAnnotation", 
					"com/scichart/charting/visuals/annotations/LineAnnotationBase:SciChart.Charting.Visuals.Annotations.LineAnnotationBase", 
					"com/scichart/charting/visuals/annotations/LineAnnotationBase$CartesianAnnotationPlacementStrategy:SciChart.Charting.Visuals.Annotations.LineAnnotationBase/CartesianAnnotationPlacementStrategy", 
					"com/scichart/charting/visuals/annotations/LineAnnotationWithLabelsBase:SciChart.Charting.Visuals.Annotations.LineAnnotationWithLabelsBase", 
					"com/scichart/charting/visuals/annotations/LineAnnotationWithLabelsBase$CartesianAnnotationWithLabelsPlacementStrategyBase:SciChart.Charting.Visuals.Annotations.LineAnnotationWithLabelsBase/CartesianAnnotationWithLabelsPlacementStrategyBase", 
					"com/scichart/charting/visuals/annotations/LineArrowAnnotation:SciChart.Charting.Visuals.Annotations.LineArrowAnnotation", 
					"com/scichart/charting/visuals/annotations/TextAnnotation:SciChart.Charting.Visuals.Annotations.TextAnnotation", 
					"com/scichart/charting/visuals/annotations/TextAnnotation$CartesianAnnotationPlacementStrategy:SciChart.Charting.Visuals.Annotations.TextAnnotation/CartesianAnnotationPlacementStrategy", 
					"com/scichart/charting/visuals/annotations/TextAnnotationBase:SciChart.Charting.Visuals.Annotations.TextAnnotationBase", 
					"com/scichart/charting/visuals/annotations/TextAnnotationBase$CartesianTextAnnotationPlacementStrategyBase:SciChart.Charting.Visuals.Annotations.TextAnnotationBase/CartesianTextAnnotationPlacementStrategyBase", 
					"com/scichart/charting/visuals/annotations/TextFormattedValueProvider:SciChart.Charting.Visuals.Annotations.TextFormattedValueProvider", 
					"com/scichart/charting/visuals/annotations/TextLabelContainer:SciChart.Charting.Visuals.Annotations.TextLabelContainer", 
					"com/scichart/charting/visuals/annotations/VerticalAnchorPoint:SciChart.Charting.Visuals.Annotations.VerticalAnchorPoint", 
					"com/scichart/charting/visuals/annotations/VerticalLineAnnotation:SciChart.Charting.Visuals.Annotations.VerticalLineAnnotation", 
					"com/scichart/charting/visuals/annotations/VerticalLineAnnotation$CartesianAnnotationPlacementStrategy:SciChart.Charting.Visuals.Annotations.VerticalLineAnnotation/CartesianAnnotationPlacementStrategy", 
				};
			}
			// For example, com/scichart/charting/visuals/annotations/AnnotationSurfaceEnum
			// resolves to SciChart.Charting.Visuals.Annotations.AnnotationSurfaceEnum.
			return Lookup (package_com_scichart_charting_visuals_annotations_mappings, klass);
		}

		/// <summary>
		/// Converter for com/scichart/charting/visuals/axes, with 22 entries. They cover AxisBase
		/// and AxisCore, the numeric, logarithmic, date and category axes, and supporting types
		/// such as AutoRange, AxisAlignment, AxisParams, AxisTooltip and ScientificNotation.
		/// </summary>
		static Type lookup_com_scichart_charting_visuals_axes_package (string klass)
		{
			if (package_com_scichart_charting_visuals_axes_mappings == null) {
				// Three entries are inner classes: AxisCore$InvalidateElementCallback,
				// AxisCore$RedrawElementCallback and
				// LogarithmicNumericAxis$LogarithmicBaseChangedInvalidateCallback. Their outer
				// classes, AxisCore and LogarithmicNumericAxis, have entries of their own.
				package_com_scichart_charting_visuals_axes_mappings = new string [] {
					"com/scichart/charting/visuals/axes/AutoRange:SciChart.Charting.Visuals.Axes.AutoRange", 
					"com/scichart/charting/visuals/axes/AxisAlignment:SciChart.Charting.Visuals.Axes.AxisAlignment", 
					"com/scichart/charting/visuals/axes/AxisBase:SciChart.Charting.Visuals.Axes.AxisBase", 
					"com/scichart/charting/visuals/axes/AxisCore:SciChart.Charting.Visuals.Axes.AxisCore", 
					"com/scichart/charting/visuals/axes/AxisCore$InvalidateElementCallback:SciChart.Charting.Visuals.Axes.AxisCore/InvalidateElementCallback", 
					"com/scichart/charting/visuals/axes/AxisCore$RedrawElementCallback:SciChart.Charting.Visuals.Axes.AxisCore/RedrawElementCallback", 
					"com/scichart/charting/visuals/axes/AxisInfo:SciChart.Charting.Visuals.Axes.AxisInfo", 
					"com/scichart/charting/visuals/axes/AxisLayoutState:SciChart.Charting.Visuals.Axes.AxisLayoutState", 
					"com/scichart/charting/visuals/axes/AxisModifierSurface:SciChart.Charting.Visuals.Axes.AxisModifierSurface", 
					"com/scichart/charting/visuals/axes/AxisParams:SciChart.Charting.Visuals.Axes.AxisParams", 
					"com/scichart/charting/visuals/axes/AxisTickLabelStyle:SciChart.Charting.Visuals.Axes.AxisTickLabelStyle", 
					"com/scichart/charting/visuals/axes/AxisTitleOrientation:SciChart.Charting.Visuals.Axes.AxisTitleOrientation", 
					"com/scichart/charting/visuals/axes/AxisTitlePlacement:SciChart.Charting.Visuals.Axes.AxisTitlePlacement", 
					"com/scichart/charting/visuals/axes/AxisTooltip:SciChart.Charting.Visuals.Axes.AxisTooltip", 
					"com/scichart/charting/visuals/axes/CategoryAxisBase:SciChart.Charting.Visuals.Axes.CategoryAxisBase", 
					"com/scichart/charting/visuals/axes/CategoryDateAxis:SciChart.Charting.Visuals.Axes.CategoryDateAxis", 
					"com/scichart/charting/visuals/axes/DateAxis:SciChart.Charting.Visuals.Axes.DateAxis", 
					"com/scichart/charting/visuals/axes/DefaultAxisInfoProvider:SciChart.Charting.Visuals.Axes.DefaultAxisInfoProvider", 
					"com/scichart/charting/visuals/axes/LogarithmicNumericAxis:SciChart.Charting.Visuals.Axes.LogarithmicNumericAxis", 
					"com/scichart/charting/visuals/axes/LogarithmicNumericAxis$LogarithmicBaseChangedInvalidateCallback:SciChart.Charting.Visuals.Axes.LogarithmicNumericAxis/LogarithmicBaseChangedInvalidateCallback", 
					"com/scichart/charting/visuals/axes/NumericAxis:SciChart.Charting.Visuals.Axes.NumericAxis", 
					"com/scichart/charting/visuals/axes/ScientificNotation:SciChart.Charting.Visuals.Axes.ScientificNotation", 
				};
			}
			return Lookup (package_com_scichart_charting_visuals_axes_mappings, klass);
		}

		/// <summary>
		/// Converter for com/scichart/charting/visuals/axes/rangeAnimators, with 2 entries:
		/// VisibleRangeAnimator and LogarithmicVisibleRangeAnimator, mapped into
		/// SciChart.Charting.Visuals.Axes.RangeAnimators.
		/// </summary>
		static Type lookup_com_scichart_charting_visuals_axes_rangeAnimators_package (string klass)
		{
			if (package_com_scichart_charting_visuals_axes_rangeAnimators_mappings == null) {
				package_com_scichart_charting_visuals_axes_rangeAnimators_mappings = new string [] {
					"com/scichart/charting/visuals/axes/rangeAnimators/LogarithmicVisibleRangeAnimator:SciChart.Charting.Visuals.Axes.RangeAnimators.LogarithmicVisibleRangeAnimator", 
					"com/scichart/charting/visuals/axes/rangeAnimators/VisibleRangeAnimator:SciChart.Charting.Visuals.Axes.RangeAnimators.VisibleRangeAnimator", 
				};
			}
			return Lookup (package_com_scichart_charting_visuals_axes_rangeAnimators_mappings, klass);
		}

		/// <summary>
		/// Converter for com/scichart/charting/visuals/axes/rangeCalculators, with 6 entries: the
		/// category, date, logarithmic and numeric range calculation helpers and two base types.
		/// </summary>
		static Type lookup_com_scichart_charting_visuals_axes_rangeCalculators_package (string klass)
		{
			if (package_com_scichart_charting_visuals_axes_rangeCalculators_mappings == null) {
				package_com_scichart_charting_visuals_axes_rangeCalculators_mappings = new string [] {
					"com/scichart/charting/visuals/axes/rangeCalculators/CategoryRangeCalculationHelper:SciChart.Charting.Visuals.Axes.RangeCalculators.CategoryRangeCalculationHelper", 
					"com/scichart/charting/visuals/axes/rangeCalculators/DateRangeCalculationHelper:SciChart.Charting.Visuals.Axes.RangeCalculators.DateRangeCalculationHelper", 
					"com/scichart/charting/visuals/axes/rangeCalculators/LogarithmicRangeCalculationHelper:SciChart.Charting.Visuals.Axes.RangeCalculators.LogarithmicRangeCalculationHelper", 
					"com/scichart/charting/visuals/axes/rangeCalculators/NumericRangeCalculationHelper:SciChart.Charting.Visuals.Axes.RangeCalculators.NumericRangeCalculationHelper", 
					"com/scichart/charting/visuals/axes/rangeCalculators/RangeCalculationHelper2DBase:SciChart.Charting.Visuals.Axes.RangeCalculators.RangeCalculationHelper2DBase", 
					"com/scichart/charting/visuals/axes/rangeCalculators/RangeCalculatorHelperBase:SciChart.Charting.Visuals.Axes.RangeCalculators.RangeCalculatorHelperBase", 
				};
			}
			// com/scichart/charting/visuals/axes/rangeCalculators/DateRangeCalculationHelper
			// yields SciChart.Charting.Visuals.Axes.RangeCalculators.DateRangeCalculationHelper.
			return Lookup (package_com_scichart_charting_visuals_axes_rangeCalculators_mappings, klass);
		}

		/// <summary>
		/// Converter for com/scichart/charting/visuals/changeListener, with one entry,
		/// ChartChangeServiceBase. Its managed name sits under
		/// SciChart.Charting.Visuals.Axes.ChangeListener rather than a namespace that mirrors the
		/// Java path. To find this type in managed code, look under Axes.
		/// </summary>
		static Type lookup_com_scichart_charting_visuals_changeListener_package (string klass)
		{
			if (package_com_scichart_charting_visuals_changeListener_mappings == null) {
				package_com_scichart_charting_visuals_changeListener_mappings = new string [] {
					"com/scichart/charting/visuals/changeListener/ChartChangeServiceBase:SciChart.Charting.Visuals.Axes.ChangeListener.ChartChangeServiceBase", 
				};
			}
			// So com/scichart/charting/visuals/changeListener/ChartChangeServiceBase ends as
			// Type.GetType of
			// SciChart.Charting.Visuals.Axes.ChangeListener.ChartChangeServiceBase. Any other name
			// asked of this converter gives null.
			return Lookup (package_com_scichart_charting_visuals_changeListener_mappings, klass);
		}

		/// <summary>
		/// Converter for the com/scichart/charting/visuals package itself, with 12 entries. They
		/// include the chart surfaces, the pie chart surface and its layout state and rendered
		/// message, the change services, the heatmap colour map and TooltipBase. Classes of visuals
		/// subpackages such as axes or legend are not here; each is answered by its own converter.
		/// </summary>
		static Type lookup_com_scichart_charting_visuals_package (string klass)
		{
			if (package_com_scichart_charting_visuals_mappings == null) {
				package_com_scichart_charting_visuals_mappings = new string [] {
					"com/scichart/charting/visuals/ChartModifierSurface:SciChart.Charting.Visuals.ChartModifierSurface", 
					"com/scichart/charting/visuals/DefaultChartChangeService:SciChart.Charting.Visuals.DefaultChartChangeService", 
					"com/scichart/charting/visuals/DefaultPieChartChangeService:SciChart.Charting.Visuals.DefaultPieChartChangeService", 
					"com/scichart/charting/visuals/InvalidateSciPieChartSurfaceLayoutListener:SciChart.Charting.Visuals.InvalidateSciPieChartSurfaceLayoutListener", 
					"com/scichart/charting/visuals/PieChartLayoutState:SciChart.Charting.Visuals.PieChartLayoutState", 
					"com/scichart/charting/visuals/PieChartRenderedMessage:SciChart.Charting.Visuals.PieChartRenderedMessage", 
					"com/scichart/charting/visuals/RenderableSeriesArea:SciChart.Charting.Visuals.RenderableSeriesArea", 
					"com/scichart/charting/visuals/SciChartHeatmapColourMap:SciChart.Charting.Visuals.SciChartHeatmapColourMap", 
					"com/scichart/charting/visuals/SciChartSurface:SciChart.Charting.Visuals.SciChartSurface", 
					"com/scichart/charting/visuals/SciChartSurfaceBase:SciChart.Charting.Visuals.SciChartSurfaceBase", 
					"com/scichart/charting/visuals/SciPieChartSurface:SciChart.Charting.Visuals.SciPieChartSurface", 
					"com/scichart/charting/visuals/TooltipBase:SciChart.Charting.Visuals.TooltipBase", 
				};
			}
			// For example, com/scichart/charting/visuals/SciChartSurface yields
			// SciChart.Charting.Visuals.SciChartSurface. By contrast,
			// com/scichart/charting/visuals/axes/NumericAxis yields null from this converter,
			// because it is listed only in the axes table.
			return Lookup (package_com_scichart_charting_visuals_mappings, klass);
		}

		/// <summary>
		/// Converter for com/scichart/charting/visuals/layout, with 8 entries of view groups,
		/// containers and rotation layouts. CanvasLayout$LayoutParams is the only inner class,
		/// mapped to CanvasLayout/LayoutParams next to the outer CanvasLayout entry.
		/// </summary>
		static Type lookup_com_scichart_charting_visuals_layout_package (string klass)
		{
			if (package_com_scichart_charting_visuals_layout_mappings == null) {
				package_com_scichart_charting_visuals_layout_mappings = new string [] {
					"com/scichart/charting/visuals/layout/CanvasLayout:SciChart.Charting.Visuals.Layout.CanvasLayout", 
					"com/scichart/charting/visuals/layout/CanvasLayout$LayoutParams:SciChart.Charting.Visuals.Layout.CanvasLayout/LayoutParams", 
					"com/scichart/charting/visuals/layout/CanvasViewContainer:SciChart.Charting.Visuals.Layout.CanvasViewContainer", 
					"com/scichart/charting/visuals/layout/FrameViewContainer:SciChart.Charting.Visuals.Layout.FrameViewContainer", 
					"com/scichart/charting/visuals/layout/LayoutableViewGroup:SciChart.Charting.Visuals.Layout.LayoutableViewGroup", 
					"com/scichart/charting/visuals/layout/LinearViewContainer:SciChart.Charting.Visuals.Layout.LinearViewContainer", 
					"com/scichart/charting/visuals/layout/RotateLinearLayout:SciChart.Charting.Visuals.Layout.RotateLinearLayout", 
					"com/scichart/charting/visuals/layout/RotationLayout:SciChart.Charting.Visuals.Layout.RotationLayout", 
				};
			}
			// For instance, com/scichart/charting/visuals/layout/CanvasLayout$LayoutParams reaches
			// Lookup with the $ intact. It yields the managed name
			// SciChart.Charting.Visuals.Layout.CanvasLayout/LayoutParams.
			return Lookup (package_com_scichart_charting_visuals_layout_mappings, klass);
		}

		/// <summary>
		/// Converter for com/scichart/charting/visuals/legend, with 12 entries covering legend
		/// items and their bases, item factories, adapters, LegendPointMarker and SciChartLegend,
		/// all mapped into SciChart.Charting.Visuals.Legend.
		/// </summary>
		static Type lookup_com_scichart_charting_visuals_legend_package (string klass)
		{
			if (package_com_scichart_charting_visuals_legend_mappings == null) {
				package_com_scichart_charting_visuals_legend_mappings = new string [] {
					"com/scichart/charting/visuals/legend/DefaultLegendItem:SciChart.Charting.Visuals.Legend.DefaultLegendItem", 
					"com/scichart/charting/visuals/legend/DefaultLegendItemBase:SciChart.Charting.Visuals.Legend.DefaultLegendItemBase", 
					"com/scichart/charting/visuals/legend/DefaultLegendItemFactoryBase:SciChart.Charting.Visuals.Legend.DefaultLegendItemFactoryBase", 
					"com/scichart/charting/visuals/legend/DefaultLegendItemsFactory:SciChart.Charting.Visuals.Legend.DefaultLegendItemsFactory", 
					"com/scichart/charting/visuals/legend/DefaultPieLegendItem:SciChart.Charting.Visuals.Legend.DefaultPieLegendItem", 
					"com/scichart/charting/visuals/legend/DefaultPieLegendItemsFactory:SciChart.Charting.Visuals.Legend.DefaultPieLegendItemsFactory", 
					"com/scichart/charting/visuals/legend/LegendItemBase:SciChart.Charting.Visuals.Legend.LegendItemBase", 
					"com/scichart/charting/visuals/legend/LegendItemsAdapter:SciChart.Charting.Visuals.Legend.LegendItemsAdapter", 
					"com/scichart/charting/visuals/legend/LegendPointMarker:SciChart.Charting.Visuals.Legend.LegendPointMarker", 
					"com/scichart/charting/visuals/legend/PieSegmentsLegendAdapter:SciChart.Charting.Visuals.Legend.PieSegmentsLegendAdapter", 
					"com/scichart/charting/visuals/legend/SciChartLegend:SciChart.Charting.Visuals.Legend.SciChartLegend", 
					"com/scichart/charting/visuals/legend/SeriesInfoLegendAdapter:SciChart.Charting.Visuals.Legend.SeriesInfoLegendAdapter", 
				};
			}
			// com/scichart/charting/visuals/legend/SeriesInfoLegendAdapter resolves to
			// SciChart.Charting.Visuals.Legend.SeriesInfoLegendAdapter.
			return Lookup (package_com_scichart_charting_visuals_legend_mappings, klass);
		}

		/// <summary>
		/// Converter for com/scichart/charting/visuals/pointmarkers, with 7 entries:
		/// BasePointMarker, DrawablePointMarker, and the cross, ellipse, sprite, square and
		/// triangle markers. The Java segment pointmarkers is all lowercase, while the managed
		/// namespace segment is PointMarkers.
		/// </summary>
		static Type lookup_com_scichart_charting_visuals_pointmarkers_package (string klass)
		{
			if (package_com_scichart_charting_visuals_pointmarkers_mappings == null) {
				package_com_scichart_charting_visuals_pointmarkers_mappings = new string [] {
					"com/scichart/charting/visuals/pointmarkers/BasePointMarker:SciChart.Charting.Visuals.PointMarkers.BasePointMarker", 
					"com/scichart/charting/visuals/pointmarkers/CrossPointMarker:SciChart.Charting.Visuals.PointMarkers.CrossPointMarker", 
					"com/scichart/charting/visuals/pointmarkers/DrawablePointMarker:SciChart.Charting.Visuals.PointMarkers.DrawablePointMarker", 
					"com/scichart/charting/visuals/pointmarkers/EllipsePointMarker:SciChart.Charting.Visuals.PointMarkers.EllipsePointMarker", 
					"com/scichart/charting/visuals/pointmarkers/SpritePointMarker:SciChart.Charting.Visuals.PointMarkers.SpritePointMarker", 
					"com/scichart/charting/visuals/pointmarkers/SquarePointMarker:SciChart.Charting.Visuals.PointMarkers.SquarePointMarker", 
					"com/scichart/charting/visuals/pointmarkers/TrianglePointMarker:SciChart.Charting.Visuals.PointMarkers.TrianglePointMarker", 
				};
			}
			// com/scichart/charting/visuals/pointmarkers/EllipsePointMarker resolves to
			// SciChart.Charting.Visuals.PointMarkers.EllipsePointMarker.
			return Lookup (package_com_scichart_charting_visuals_pointmarkers_mappings, klass);
		}

		/// <summary>
		/// Converter for com/scichart/charting/visuals/renderableSeries, with 51 entries. They
		/// cover the Fast, Spline and Stacked renderable series, pie and donut series with their
		/// drawing managers, the stacked collections and series bases. They also cover types such
		/// as ErrorMode, LineDrawMode and SpacingMode.
		/// </summary>
		static Type lookup_com_scichart_charting_visuals_renderableSeries_package (string klass)
		{
			if (package_com_scichart_charting_visuals_renderableSeries_mappings == null) {
				// PieSegment$PieSegmentPropertyChangeListener is the only inner class in this
				// table. It resolves to PieSegment/PieSegmentPropertyChangeListener, separately
				// from the PieSegment entry.
				package_com_scichart_charting_visuals_renderableSeries_mappings = new string [] {
					"com/scichart/charting/visuals/renderableSeries/BaseBandRenderableSeries:SciChart.Charting.Visuals.RenderableSeries.BaseBandRenderableSeries", 
					"com/scichart/charting/visuals/renderableSeries/BaseColumnRenderableSeries:SciChart.Charting.Visuals.RenderableSeries.BaseColumnRenderableSeries", 
					"com/scichart/charting/visuals/renderableSeries/BaseMountainRenderableSeries:SciChart.Charting.Visuals.RenderableSeries.BaseMountainRenderableSeries", 
					"com/scichart/charting/visuals/renderableSeries/BaseRenderableSeries:SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries", 
					"com/scichart/charting/visuals/renderableSeries/ColorMap:SciChart.Charting.Visuals.RenderableSeries.ColorMap", 
					"com/scichart/charting/visuals/renderableSeries/DefaultPieSegmentLabelFormatter:SciChart.Charting.Visuals.RenderableSeries.DefaultPieSegmentLabelFormatter", 
					"com/scichart/charting/visuals/renderableSeries/DonutDrawingManager:SciChart.Charting.Visuals.RenderableSeries.DonutDrawingManager", 
					"com/scichart/charting/visuals/renderableSeries/DonutRenderableSeries:SciChart.Charting.Visuals.RenderableSeries.DonutRenderableSeries", 
					"com/scichart/charting/visuals/renderableSeries/ErrorDirection:SciChart.Charting.Visuals.RenderableSeries.ErrorDirection", 
					"com/scichart/charting/visuals/renderableSeries/ErrorMode:SciChart.Charting.Visuals.RenderableSeries.ErrorMode", 
					"com/scichart/charting/visuals/renderableSeries/ErrorType:SciChart.Charting.Visuals.RenderableSeries.ErrorType", 
					"com/scichart/charting/visuals/renderableSeries/FastBandRenderableSeries:SciChart.Charting.Visuals.RenderableSeries.FastBandRenderableSeries", 
					"com/scichart/charting/visuals/renderableSeries/FastBubbleRenderableSeries:SciChart.Charting.Visuals.RenderableSeries.FastBubbleRenderableSeries", 
					"com/scichart/charting/visuals/renderableSeries/FastCandlestickRenderableSeries:SciChart.Charting.Visuals.RenderableSeries.FastCandlestickRenderableSeries", 
					"com/scichart/charting/visuals/renderableSeries/FastColumnRenderableSeries:SciChart.Charting.Visuals.RenderableSeries.FastColumnRenderableSeries", 
					"com/scichart/charting/visuals/renderableSeries/FastErrorBarsRenderableSeries:SciChart.Charting.Visuals.RenderableSeries.FastErrorBarsRenderableSeries", 
					"com/scichart/charting/visuals/renderableSeries/FastFixedErrorBarsRenderableSeries:SciChart.Charting.Visuals.RenderableSeries.FastFixedErrorBarsRenderableSeries", 
					"com/scichart/charting/visuals/renderableSeries/FastImpulseRenderableSeries:SciChart.Charting.Visuals.RenderableSeries.FastImpulseRenderableSeries", 
					"com/scichart/charting/visuals/renderableSeries/FastLineRenderableSeries:SciChart.Charting.Visuals.RenderableSeries.FastLineRenderableSeries", 
					"com/scichart/charting/visuals/renderableSeries/FastMountainRenderableSeries:SciChart.Charting.Visuals.RenderableSeries.FastMountainRenderableSeries", 
					"com/scichart/charting/visuals/renderableSeries/FastOhlcRenderableSeries:SciChart.Charting.Visuals.RenderableSeries.FastOhlcRenderableSeries", 
					"com/scichart/charting/visuals/renderableSeries/FastUniformHeatmapRenderableSeries:SciChart.Charting.Visuals.RenderableSeries.FastUniformHeatmapRenderableSeries", 
					"com/scichart/charting/visuals/renderableSeries/HlRenderableSeriesBase:SciChart.Charting.Visuals.RenderableSeries.HlRenderableSeriesBase", 
					"com/scichart/charting/visuals/renderableSeries/HorizontallyStackedColumnsCollection:SciChart.Charting.Visuals.RenderableSeries.HorizontallyStackedColumnsCollection", 
					"com/scichart/charting/visuals/renderableSeries/LineDrawMode:SciChart.Charting.Visuals.RenderableSeries.LineDrawMode", 
					"com/scichart/charting/visuals/renderableSeries/OhlcRenderableSeriesBase:SciChart.Charting.Visuals.RenderableSeries.OhlcRenderableSeriesBase", 
					"com/scichart/charting/visuals/renderableSeries/PieDonutDrawingManagerBase:SciChart.Charting.Visuals.RenderableSeries.PieDonutDrawingManagerBase", 
					"com/scichart/charting/visuals/renderableSeries/PieDonutRenderableSeriesBase:SciChart.Charting.Visuals.RenderableSeries.PieDonutRenderableSeriesBase", 
					"com/scichart/charting/visuals/renderableSeries/PieDrawingManager:SciChart.Charting.Visuals.RenderableSeries.PieDrawingManager", 
					"com/scichart/charting/visuals/renderableSeries/PieRenderableSeries:SciChart.Charting.Visuals.RenderableSeries.PieRenderableSeries", 
					"com/scichart/charting/visuals/renderableSeries/PieSegment:SciChart.Charting.Visuals.RenderableSeries.PieSegment", 
					"com/scichart/charting/visuals/renderableSeries/PieSegment$PieSegmentPropertyChangeListener:SciChart.Charting.Visuals.RenderableSeries.PieSegment/PieSegmentPropertyChangeListener", 
					"com/scichart/charting/visuals/renderableSeries/PieSegmentLabelFormatterBase:SciChart.Charting.Visuals.RenderableSeries.PieSegmentLabelFormatterBase", 
					"com/scichart/charting/visuals/renderableSeries/RenderableSeriesCore:SciChart.Charting.Visuals.RenderableSeries.RenderableSeriesCore", 
					"com/scichart/charting/visuals/renderableSeries/RenderableSeriesProviderBase:SciChart.Charting.Visuals.RenderableSeries.RenderableSeriesProviderBase", 
					"com/scichart/charting/visuals/renderableSeries/SeriesDrawingManager:SciChart.Charting.Visuals.RenderableSeries.SeriesDrawingManager", 
					"com/scichart/charting/visuals/renderableSeries/SpacingMode:SciChart.Charting.Visuals.RenderableSeries.SpacingMode", 
					"com/scichart/charting/visuals/renderableSeries/SplineBandRenderableSeries:SciChart.Charting.Visuals.RenderableSeries.SplineBandRenderableSeries", 
					"com/scichart/charting/visuals/renderableSeries/SplineLineRenderableSeries:SciChart.Charting.Visuals.RenderableSeries.SplineLineRenderableSeries", 
					"com/scichart/charting/visuals/renderableSeries/SplineMountainRenderableSeries:SciChart.Charting.Visuals.RenderableSeries.SplineMountainRenderableSeries", 
					"com/scichart/charting/visuals/renderableSeries/StackedColumnRenderableSeries:SciChart.Charting.Visuals.RenderableSeries.StackedColumnRenderableSeries", 
					"com/scichart/charting/visuals/renderableSeries/StackedMountainRenderableSeries:SciChart.Charting.Visuals.RenderableSeries.StackedMountainRenderableSeries", 
					"com/scichart/charting/visuals/renderableSeries/StackedSeriesCollectionBase:SciChart.Charting.Visuals.RenderableSeries.StackedSeriesCollectionBase", 
					"com/scichart/charting/visuals/renderableSeries/StyleBase:SciChart.Charting.Visuals.RenderableSeries.StyleBase", 
					"com/scichart/charting/visuals/renderableSeries/VerticallyStackedColumnsCollection:SciChart.Charting.Visuals.RenderableSeries.VerticallyStackedColumnsCollection", 
					"com/scichart/charting/visuals/renderableSeries/VerticallyStackedMountainsCollection:SciChart.Charting.Visuals.RenderableSeries.VerticallyStackedMountainsCollection", 
					"com/scichart/charting/visuals/renderableSeries/VerticallyStackedSeriesCollection:SciChart.Charting.Visuals.RenderableSeries.VerticallyStackedSeriesCollection", 
					"com/scichart/charting/visuals/renderableSeries/XyRenderableSeriesBase:SciChart.Charting.Visuals.RenderableSeries.XyRenderableSeriesBase", 
					"com/scichart/charting/visuals/renderableSeries/XyScatterRenderableSeries:SciChart.Charting.Visuals.RenderableSeries.XyScatterRenderableSeries", 
					"com/scichart/charting/visuals/renderableSeries/XyyRenderableSeriesBase:SciChart.Charting.Visuals.RenderableSeries.XyyRenderableSeriesBase", 
					"com/scichart/charting/visuals/renderableSeries/XyzRenderableSeriesBase:SciChart.Charting.Visuals.RenderableSeries.XyzRenderableSeriesBase", 
				};
			}
			// The data, hitTest, seriesAnimators and tooltips subpackages each have a separate
			// table. For instance,
			// com/scichart/charting/visuals/renderableSeries/data/XyRenderPassData returns null
			// here and is answered by the data converter.
			return Lookup (package_com_scichart_charting_visuals_renderableSeries_mappings, klass);
		}

		/// <summary>
		/// Converter for com/scichart/charting/visuals/renderableSeries/data, with 29 entries. All
		/// are render-pass data types, from BandRenderPassData to XyzRenderPassData, mapped into
		/// SciChart.Charting.Visuals.RenderableSeries.Data.
		/// </summary>
		static Type lookup_com_scichart_charting_visuals_renderableSeries_data_package (string klass)
		{
			if (package_com_scichart_charting_visuals_renderableSeries_data_mappings == null) {
				package_com_scichart_charting_visuals_renderableSeries_data_mappings = new string [] {
					"com/scichart/charting/visuals/renderableSeries/data/BandRenderPassData:SciChart.Charting.Visuals.RenderableSeries.Data.BandRenderPassData", 
					"com/scichart/charting/visuals/renderableSeries/data/BubbleRenderPassData:SciChart.Charting.Visuals.RenderableSeries.Data.BubbleRenderPassData", 
					"com/scichart/charting/visuals/renderableSeries/data/ColumnRenderPassData:SciChart.Charting.Visuals.RenderableSeries.Data.ColumnRenderPassData", 
					"com/scichart/charting/visuals/renderableSeries/data/DonutRenderPassData:SciChart.Charting.Visuals.RenderableSeries.Data.DonutRenderPassData", 
					"com/scichart/charting/visuals/renderableSeries/data/ErrorBarsRenderPassData:SciChart.Charting.Visuals.RenderableSeries.Data.ErrorBarsRenderPassData", 
					"com/scichart/charting/visuals/renderableSeries/data/FixedErrorBarsRenderPassData:SciChart.Charting.Visuals.RenderableSeries.Data.FixedErrorBarsRenderPassData", 
					"com/scichart/charting/visuals/renderableSeries/data/HlRenderPassData:SciChart.Charting.Visuals.RenderableSeries.Data.HlRenderPassData", 
					"com/scichart/charting/visuals/renderableSeries/data/ImpulseRenderPassData:SciChart.Charting.Visuals.RenderableSeries.Data.ImpulseRenderPassData", 
					"com/scichart/charting/visuals/renderableSeries/data/LineRenderPassData:SciChart.Charting.Visuals.RenderableSeries.Data.LineRenderPassData", 
					"com/scichart/charting/visuals/renderableSeries/data/MountainRenderPassData:SciChart.Charting.Visuals.RenderableSeries.Data.MountainRenderPassData", 
					"com/scichart/charting/visuals/renderableSeries/data/OhlcRenderPassData:SciChart.Charting.Visuals.RenderableSeries.Data.OhlcRenderPassData", 
					"com/scichart/charting/visuals/renderableSeries/data/PieDonutRenderPassData:SciChart.Charting.Visuals.RenderableSeries.Data.PieDonutRenderPassData", 
					"com/scichart/charting/visuals/renderableSeries/data/PieDonutRenderPassDataBase:SciChart.Charting.Visuals.RenderableSeries.Data.PieDonutRenderPassDataBase", 
					"com/scichart/charting/visuals/renderableSeries/data/PieRenderPassData:SciChart.Charting.Visuals.RenderableSeries.Data.PieRenderPassData", 
					"com/scichart/charting/visuals/renderableSeries/data/PieSegmentRenderPassData:SciChart.Charting.Visuals.RenderableSeries.Data.PieSegmentRenderPassData", 
					"com/scichart/charting/visuals/renderableSeries/data/SeriesRenderPassData:SciChart.Charting.Visuals.RenderableSeries.Data.SeriesRenderPassData", 
					"com/scichart/charting/visuals/renderableSeries/data/SplineBandRenderPassData:SciChart.Charting.Visuals.RenderableSeries.Data.SplineBandRenderPassData", 
					"com/scichart/charting/visuals/renderableSeries/data/SplineLineRenderPassData:SciChart.Charting.Visuals.RenderableSeries.Data.SplineLineRenderPassData", 
					"com/scichart/charting/visuals/renderableSeries/data/SplineMountainRenderPassData:SciChart.Charting.Visuals.RenderableSeries.Data.SplineMountainRenderPassData", 
					"com/scichart/charting/visuals/renderableSeries/data/SplineXyRenderPassData:SciChart.Charting.Visuals.RenderableSeries.Data.SplineXyRenderPassData", 
					"com/scichart/charting/visuals/renderableSeries/data/SplineXyyRenderPassData:SciChart.Charting.Visuals.RenderableSeries.Data.SplineXyyRenderPassData", 
					"com/scichart/charting/visuals/renderableSeries/data/StackedColumnRenderPassData:SciChart.Charting.Visuals.RenderableSeries.Data.StackedColumnRenderPassData", 
					"com/scichart/charting/visuals/renderableSeries/data/StackedMountainRenderPassData:SciChart.Charting.Visuals.RenderableSeries.Data.StackedMountainRenderPassData", 
					"com/scichart/charting/visuals/renderableSeries/data/StackedSeriesRenderPassData:SciChart.Charting.Visuals.RenderableSeries.Data.StackedSeriesRenderPassData", 
					"com/scichart/charting/visuals/renderableSeries/data/UniformHeatmapRenderPassData:SciChart.Charting.Visuals.RenderableSeries.Data.UniformHeatmapRenderPassData", 
					"com/scichart/charting/visuals/renderableSeries/data/XSeriesRenderPassData:SciChart.Charting.Visuals.RenderableSeries.Data.XSeriesRenderPassData", 
					"com/scichart/charting/visuals/renderableSeries/data/XyRenderPassData:SciChart.Charting.Visuals.RenderableSeries.Data.XyRenderPassData", 
					"com/scichart/charting/visuals/renderableSeries/data/XyyRenderPassData:SciChart.Charting.Visuals.RenderableSeries.Data.XyyRenderPassData", 
					"com/scichart/charting/visuals/renderableSeries/data/XyzRenderPassData:SciChart.Charting.Visuals.RenderableSeries.Data.XyzRenderPassData", 
				};
			}
			// For example,
			// com/scichart/charting/visuals/renderableSeries/data/PieSegmentRenderPassData becomes
			// SciChart.Charting.Visuals.RenderableSeries.Data.PieSegmentRenderPassData, and then a
			// Type via Type.GetType.
			return Lookup (package_com_scichart_charting_visuals_renderableSeries_data_mappings, klass);
		}

		/// <summary>
		/// Converter for com/scichart/charting/visuals/renderableSeries/hitTest, the largest table
		/// at 65 entries. It holds hit providers, nearest-point providers, series-info types and
		/// series-info providers for band, bubble, column, error-bar, heatmap, impulse, line,
		/// mountain, OHLC, pie, donut, spline and stacked series.
		/// </summary>
		static Type lookup_com_scichart_charting_visuals_renderableSeries_hitTest_package (string klass)
		{
			if (package_com_scichart_charting_visuals_renderableSeries_hitTest_mappings == null) {
				// All 65 strings are created together on the first hitTest request. The segment
				// hitTest maps to HitTest in the managed namespace, so
				// com/scichart/charting/visuals/renderableSeries/hitTest/LineHitProvider yields
				// SciChart.Charting.Visuals.RenderableSeries.HitTest.LineHitProvider.
				package_com_scichart_charting_visuals_renderableSeries_hitTest_mappings = new string [] {
					"com/scichart/charting/visuals/renderableSeries/hitTest/BandHitProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.BandHitProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/BandSeriesInfo:SciChart.Charting.Visuals.RenderableSeries.HitTest.BandSeriesInfo", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/BubbleHitProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.BubbleHitProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/CandlestickHitProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.CandlestickHitProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/ColumnHitProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.ColumnHitProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/CompositeHitProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.CompositeHitProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/DefaultBandSeriesInfoProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.DefaultBandSeriesInfoProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/DefaultErrorBarsSeriesInfoProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.DefaultErrorBarsSeriesInfoProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/DefaultFixedErrorBarsSeriesInfoProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.DefaultFixedErrorBarsSeriesInfoProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/DefaultOhlcSeriesInfoProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.DefaultOhlcSeriesInfoProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/DefaultPieChartSeriesInfoProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.DefaultPieChartSeriesInfoProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/DefaultUniformHeatmapSeriesInfoProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.DefaultUniformHeatmapSeriesInfoProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/DefaultXySeriesInfoProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.DefaultXySeriesInfoProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/DefaultXyzSeriesInfoProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.DefaultXyzSeriesInfoProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/DonutHitProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.DonutHitProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/ErrorBarsHitProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.ErrorBarsHitProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/ErrorBarsSeriesInfo:SciChart.Charting.Visuals.RenderableSeries.HitTest.ErrorBarsSeriesInfo", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/FixedErrorBarsSeriesInfo:SciChart.Charting.Visuals.RenderableSeries.HitTest.FixedErrorBarsSeriesInfo", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/HitProviderBase:SciChart.Charting.Visuals.RenderableSeries.HitTest.HitProviderBase", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/HitTestInfo:SciChart.Charting.Visuals.RenderableSeries.HitTest.HitTestInfo", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/HlSeriesInfo:SciChart.Charting.Visuals.RenderableSeries.HitTest.HlSeriesInfo", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/HorizontallyStackedSeriesCollectionInfoProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.HorizontallyStackedSeriesCollectionInfoProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/ImpulseHitProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.ImpulseHitProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/LerpBandSeriesInfo:SciChart.Charting.Visuals.RenderableSeries.HitTest.LerpBandSeriesInfo", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/LerpBandSeriesInfoProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.LerpBandSeriesInfoProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/LerpXySeriesInfo:SciChart.Charting.Visuals.RenderableSeries.HitTest.LerpXySeriesInfo", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/LerpXySeriesInfoProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.LerpXySeriesInfoProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/LineHitProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.LineHitProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/MountainHitProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.MountainHitProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/NearestBubblePointProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.NearestBubblePointProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/NearestColumnPointProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.NearestColumnPointProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/NearestHorizontalPointProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.NearestHorizontalPointProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/NearestOhlcPointProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.NearestOhlcPointProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/NearestPointProviderBase:SciChart.Charting.Visuals.RenderableSeries.HitTest.NearestPointProviderBase", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/NearestStackedColumnPointProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.NearestStackedColumnPointProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/NearestUniformHeatmapPointProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.NearestUniformHeatmapPointProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/NearestXPointProviderBase:SciChart.Charting.Visuals.RenderableSeries.HitTest.NearestXPointProviderBase", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/NearestXyPointProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.NearestXyPointProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/NearestXyyPointProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.NearestXyyPointProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/OhlcSeriesInfo:SciChart.Charting.Visuals.RenderableSeries.HitTest.OhlcSeriesInfo", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/PieChartHitProviderBase:SciChart.Charting.Visuals.RenderableSeries.HitTest.PieChartHitProviderBase", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/PieHitProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.PieHitProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/PieHitTestInfo:SciChart.Charting.Visuals.RenderableSeries.HitTest.PieHitTestInfo", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/PieSeriesInfo:SciChart.Charting.Visuals.RenderableSeries.HitTest.PieSeriesInfo", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/PieSeriesInfoProviderBase:SciChart.Charting.Visuals.RenderableSeries.HitTest.PieSeriesInfoProviderBase", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/PointMarkerHitProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.PointMarkerHitProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/SeriesInfo:SciChart.Charting.Visuals.RenderableSeries.HitTest.SeriesInfo", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/SeriesInfoCore:SciChart.Charting.Visuals.RenderableSeries.HitTest.SeriesInfoCore", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/SeriesInfoProviderBase:SciChart.Charting.Visuals.RenderableSeries.HitTest.SeriesInfoProviderBase", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/SplineBandHitProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.SplineBandHitProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/SplineBandSeriesInfo:SciChart.Charting.Visuals.RenderableSeries.HitTest.SplineBandSeriesInfo", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/SplineBandSeriesInfoProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.SplineBandSeriesInfoProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/SplineLineHitProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.SplineLineHitProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/SplineMountainHitProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.SplineMountainHitProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/SplineXySeriesInfo:SciChart.Charting.Visuals.RenderableSeries.HitTest.SplineXySeriesInfo", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/SplineXySeriesInfoProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.SplineXySeriesInfoProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/StackedColumnHitProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.StackedColumnHitProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/StackedMountainHitProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.StackedMountainHitProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/StackedSeriesCollectionInfoProviderBase:SciChart.Charting.Visuals.RenderableSeries.HitTest.StackedSeriesCollectionInfoProviderBase", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/StackedSeriesInfo:SciChart.Charting.Visuals.RenderableSeries.HitTest.StackedSeriesInfo", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/UniformHeatmapHitProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.UniformHeatmapHitProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/UniformHeatmapSeriesInfo:SciChart.Charting.Visuals.RenderableSeries.HitTest.UniformHeatmapSeriesInfo", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/VerticallyStackedSeriesCollectionInfoProvider:SciChart.Charting.Visuals.RenderableSeries.HitTest.VerticallyStackedSeriesCollectionInfoProvider", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/XySeriesInfo:SciChart.Charting.Visuals.RenderableSeries.HitTest.XySeriesInfo", 
					"com/scichart/charting/visuals/renderableSeries/hitTest/XyzSeriesInfo:SciChart.Charting.Visuals.RenderableSeries.HitTest.XyzSeriesInfo", 
				};
			}
			return Lookup (package_com_scichart_charting_visuals_renderableSeries_hitTest_mappings, klass);
		}

		/// <summary>
		/// Converter for com/scichart/charting/visuals/renderableSeries/seriesAnimators. Its single
		/// entry maps PieDonutSeriesSweepAnimator, and any other class name asked of it returns
		/// null.
		/// </summary>
		static Type lookup_com_scichart_charting_visuals_renderableSeries_seriesAnimators_package (string klass)
		{
			if (package_com_scichart_charting_visuals_renderableSeries_seriesAnimators_mappings == null) {
				package_com_scichart_charting_visuals_renderableSeries_seriesAnimators_mappings = new string [] {
					"com/scichart/charting/visuals/renderableSeries/seriesAnimators/PieDonutSeriesSweepAnimator:SciChart.Charting.Visuals.RenderableSeries.SeriesAnimators.PieDonutSeriesSweepAnimator", 
				};
			}
			return Lookup (package_com_scichart_charting_visuals_renderableSeries_seriesAnimators_mappings, klass);
		}

		/// <summary>
		/// Converter for com/scichart/charting/visuals/renderableSeries/tooltips, with 17 entries.
		/// They are series tooltip bases and cores, CursorTooltipWrapper, and tooltips for band,
		/// fixed error-bar, Hl, Ohlc, pie, stacked, uniform heatmap, Xy and Xyz series.
		/// </summary>
		static Type lookup_com_scichart_charting_visuals_renderableSeries_tooltips_package (string klass)
		{
			if (package_com_scichart_charting_visuals_renderableSeries_tooltips_mappings == null) {
				package_com_scichart_charting_visuals_renderableSeries_tooltips_mappings = new string [] {
					"com/scichart/charting/visuals/renderableSeries/tooltips/BandSeriesRolloverTooltip:SciChart.Charting.Visuals.RenderableSeries.Tooltips.BandSeriesRolloverTooltip", 
					"com/scichart/charting/visuals/renderableSeries/tooltips/BandSeriesTooltip:SciChart.Charting.Visuals.RenderableSeries.Tooltips.BandSeriesTooltip", 
					"com/scichart/charting/visuals/renderableSeries/tooltips/CursorTooltipWrapper:SciChart.Charting.Visuals.RenderableSeries.Tooltips.CursorTooltipWrapper", 
					"com/scichart/charting/visuals/renderableSeries/tooltips/FixedErrorBarSeriesTooltip:SciChart.Charting.Visuals.RenderableSeries.Tooltips.FixedErrorBarSeriesTooltip", 
					"com/scichart/charting/visuals/renderableSeries/tooltips/HlSeriesTooltip:SciChart.Charting.Visuals.RenderableSeries.Tooltips.HlSeriesTooltip", 
					"com/scichart/charting/visuals/renderableSeries/tooltips/HorizontallyStackedSeriesRolloverTooltip:SciChart.Charting.Visuals.RenderableSeries.Tooltips.HorizontallyStackedSeriesRolloverTooltip", 
					"com/scichart/charting/visuals/renderableSeries/tooltips/OhlcSeriesTooltip:SciChart.Charting.Visuals.RenderableSeries.Tooltips.OhlcSeriesTooltip", 
					"com/scichart/charting/visuals/renderableSeries/tooltips/PieSeriesTooltip:SciChart.Charting.Visuals.RenderableSeries.Tooltips.PieSeriesTooltip", 
					"com/scichart/charting/visuals/renderableSeries/tooltips/PieSeriesTooltipBase:SciChart.Charting.Visuals.RenderableSeries.Tooltips.PieSeriesTooltipBase", 
					"com/scichart/charting/visuals/renderableSeries/tooltips/SeriesTooltipBase:SciChart.Charting.Visuals.RenderableSeries.Tooltips.SeriesTooltipBase", 
					"com/scichart/charting/visuals/renderableSeries/tooltips/SeriesTooltipCore:SciChart.Charting.Visuals.RenderableSeries.Tooltips.SeriesTooltipCore", 
					"com/scichart/charting/visuals/renderableSeries/tooltips/StackedSeriesTooltip:SciChart.Charting.Visuals.RenderableSeries.Tooltips.StackedSeriesTooltip", 
					"com/scichart/charting/visuals/renderableSeries/tooltips/StackedSeriesTooltipBase:SciChart.Charting.Visuals.RenderableSeries.Tooltips.StackedSeriesTooltipBase", 
					"com/scichart/charting/visuals/renderableSeries/tooltips/UniformHeatmapSeriesTooltip:SciChart.Charting.Visuals.RenderableSeries.Tooltips.UniformHeatmapSeriesTooltip", 
					"com/scichart/charting/visuals/renderableSeries/tooltips/VerticallyStackedSeriesRolloverTooltip:SciChart.Charting.Visuals.RenderableSeries.Tooltips.VerticallyStackedSeriesRolloverTooltip", 
					"com/scichart/charting/visuals/renderableSeries/tooltips/XySeriesTooltip:SciChart.Charting.Visuals.RenderableSeries.Tooltips.XySeriesTooltip", 
					"com/scichart/charting/visuals/renderableSeries/tooltips/XyzSeriesTooltip:SciChart.Charting.Visuals.RenderableSeries.Tooltips.XyzSeriesTooltip", 
				};
			}
			// For example, com/scichart/charting/visuals/renderableSeries/tooltips/XySeriesTooltip
			// resolves to SciChart.Charting.Visuals.RenderableSeries.Tooltips.XySeriesTooltip.
			return Lookup (package_com_scichart_charting_visuals_renderableSeries_tooltips_mappings, klass);
		}

		/// <summary>
		/// Converter for com/scichart/charting/visuals/rendering, with 8 entries. They are the
		/// render pass state types, the render operation and surface render layers, the surface
		/// renderer, the export utility and RenderedMessage.
		/// </summary>
		static Type lookup_com_scichart_charting_visuals_rendering_package (string klass)
		{
			if (package_com_scichart_charting_visuals_rendering_mappings == null) {
				// RenderOperationLayers$RenderOperationLayer is the inner-class entry, mapped to
				// RenderOperationLayers/RenderOperationLayer. The entry before it covers
				// RenderOperationLayers itself.
				package_com_scichart_charting_visuals_rendering_mappings = new string [] {
					"com/scichart/charting/visuals/rendering/RenderedMessage:SciChart.Charting.Visuals.Rendering.RenderedMessage", 
					"com/scichart/charting/visuals/rendering/RenderOperationLayers:SciChart.Charting.Visuals.Rendering.RenderOperationLayers", 
					"com/scichart/charting/visuals/rendering/RenderOperationLayers$RenderOperationLayer:SciChart.Charting.Visuals.Rendering.RenderOperationLayers/RenderOperationLayer", 
					"com/scichart/charting/visuals/rendering/RenderPassState:SciChart.Charting.Visuals.Rendering.RenderPassState", 
					"com/scichart/charting/visuals/rendering/RenderPassStateCore:SciChart.Charting.Visuals.Rendering.RenderPassStateCore", 
					"com/scichart/charting/visuals/rendering/RenderSurfaceRenderer:SciChart.Charting.Visuals.Rendering.RenderSurfaceRenderer", 
					"com/scichart/charting/visuals/rendering/SciChartSurfaceExportUtil:SciChart.Charting.Visuals.Rendering.SciChartSurfaceExportUtil", 
					"com/scichart/charting/visuals/rendering/SciChartSurfaceRenderLayers:SciChart.Charting.Visuals.Rendering.SciChartSurfaceRenderLayers", 
				};
			}
			// com/scichart/charting/visuals/rendering/RenderPassState resolves to
			// SciChart.Charting.Visuals.Rendering.RenderPassState. SciChartVerticalGroup shares
			// that managed namespace but is listed only in the synchronization table, so this
			// converter returns null for it.
			return Lookup (package_com_scichart_charting_visuals_rendering_mappings, klass);
		}

		/// <summary>
		/// Converter for com/scichart/charting/visuals/synchronization, with a single entry,
		/// SciChartVerticalGroup. Its managed name is placed under
		/// SciChart.Charting.Visuals.Rendering rather than a Synchronization namespace, so that is
		/// where to find the managed type.
		/// </summary>
		static Type lookup_com_scichart_charting_visuals_synchronization_package (string klass)
		{
			if (package_com_scichart_charting_visuals_synchronization_mappings == null) {
				package_com_scichart_charting_visuals_synchronization_mappings = new string [] {
					"com/scichart/charting/visuals/synchronization/SciChartVerticalGroup:SciChart.Charting.Visuals.Rendering.SciChartVerticalGroup", 
				};
			}
			// This is the last converter registered, at index 34 of both arrays in
			// RegisterPackages. A package added after it needs its path and converter at index 35
			// of the respective arrays.
			return Lookup (package_com_scichart_charting_visuals_synchronization_mappings, klass);
		}
	}
}
