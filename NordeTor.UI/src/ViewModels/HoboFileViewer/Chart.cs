/*
 * View model that holds the series, the channel list and the events for a chart of HOBO file data.
 * AddChannel creates or updates a series keyed by the string form of the channel tag. AddData
 * appends a point to the matching series on the main thread, and HasData reports whether any
 * series holds points. Setting SelectedChannel flips that item's Visible flag and passes it to
 * ChannelStateChangedHandled, which either shows or hides the events as a group or copies the flag
 * onto the series with the same Tag. Channel items and series are matched only by their Tag
 * strings.
 */
using NordeTor.BL.Extensions;
using NordeTor.UI.Constants;
using NordeTor.UI.Models.Chart;
using NordeTor.UI.Resources;
using NordeTor.UI.Utilities;
using LorraVex;
using LorraVex.Common;
using LorraVex.HOBO;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace NordeTor.UI.ViewModels.HoboFileViewer {
  public class Chart : ObservableObject {

    #region Variables
    private string sourceTimeZone;
    string _axisTimeZoneTitle = AppResources.LabelTime;
    bool _isPrimaryAxisVisible;
    bool _eventsVisible;

    ObservableCollection<EventAndChannelInformation> _channelDataSource;
    EventAndChannelInformation _selectedChannel;

    public HOBOParsedFile ParsedFile { get; set; }  // Easy access to the HOBO file data

    ObservableCollection<ChartData> _chartDataSource;
    string _chartname;

    ObservableCollection<Event> _events;

    /// <summary>
    /// Passed as the capacity of every new series' CircularObservableCollection; it comes from the
    /// constructor argument, which defaults to -1.
    /// </summary>
    int range = 0;

    int xValue = 0;

    #endregion
    #region Constructors

    /// <summary>
    /// All collections start empty, so HasData returns false until AddChannel and AddData have run.
    /// </summary>
    public Chart(int graphRange = -1) {
      ChartName = dataName;
      range = graphRange;
      ChartDataSource = new ObservableCollection<ChartData>();
      ChannelDataSource = new ObservableCollection<EventAndChannelInformation>();
      Events = new ObservableCollection<Event>();
    }
    #endregion
    #region Properties

    public string SourceTimeZone {
      get { return sourceTimeZone; }
      set {
        SetProperty(ref sourceTimeZone, value);
      }
    }

    public bool IsPrimaryAxisVisible {
      get { return _isPrimaryAxisVisible; }
      set { SetProperty(ref _isPrimaryAxisVisible, value); }
    }

    public bool EventsVisible {
      get { return _eventsVisible; }
      set { SetProperty(ref _eventsVisible, value); }
    }

    public ObservableCollection<EventAndChannelInformation> ChannelDataSource {
      get { return _channelDataSource; }
      set { SetProperty(ref _channelDataSource, value); }
    }

    public EventAndChannelInformation SelectedChannel {
      get { return _selectedChannel; }
      set {
        SetProperty(ref _selectedChannel, value);
        // A non-null assignment always toggles the item's Visible flag, even when the same item is
        // assigned again, so each selection acts as a tap toggle; null only clears the selection.
        if(_selectedChannel != null) {
          _selectedChannel.Visible = !_selectedChannel.Visible;
          ChannelStateChangedHandled(_selectedChannel);
        }
      }
    }
    public ObservableCollection<ChartData> ChartDataSource {
      get { return _chartDataSource; }
      set {
        SetProperty(ref _chartDataSource, value);
      }
    }

    public string ChartName {
      get { return _chartname; }
      set {
        SetProperty(ref _chartname, value);
      }
    }

    public string AxisTimeZoneTitle {
      get { return _axisTimeZoneTitle; }
      set { SetProperty(ref _axisTimeZoneTitle, value); }
    }

    public ObservableCollection<Event> Events {
      get { return _events; }
      set { SetProperty(ref _events, value); }
    }

    private const string dataName = "HOBO Data";

    public System.Windows.Input.ICommand ChannelTapped {
      get;set;
    }

    public System.Windows.Input.ICommand ChannelStateChanged {
      get;set;
    }
    #endregion

    #region Public Methods

    public void ChannelStateChangedHandled(EventAndChannelInformation selectedItem) {
      // The list item whose Tag equals the events title controls all events at once instead of a
      // series.
      if(selectedItem.Tag.Equals(AppResources.TitleEvents)) {
        EventsVisible = selectedItem.Visible;
        // Every event first takes the item's visibility, and then events whose code is in the
        // hidden list are forced off. The order matters: with the steps swapped, those events
        // would be shown again.
        Events.ForEach(s => s.IsVisible = selectedItem.Visible);
        foreach(var event1 in Events) {
          foreach(var hiddenEvent in HOBOEventTable.m_eventHiddenList) {
            if(event1.EventCode == hiddenEvent) {
              event1.IsVisible = false;
              break;
            }
          }
        }
      } else {
        var selectedChannel = ChartDataSource.FirstOrDefault(s => s.Tag == selectedItem.Tag);
        // Nothing changes when no series has this tag or its visibility already matches the item.
        if(selectedChannel == null || selectedChannel.Visible.Equals(selectedItem.Visible)) {
          return;
        }
        selectedChannel.Visible = selectedItem.Visible;
      }
    }

    /// <summary>
    /// Does this chart have data to draw?
    /// </summary>
    /// <returns></returns>
    public bool HasData() {
      // True only if at least one series has a non-null point collection holding at least one
      // point.
      if(ChartDataSource.Any(s => (s.ChartDataPoint != null) && s.ChartDataPoint.Any())) {
        return true;
      }
      return false;
    }

    public void AddData(string Tag, double data, DateTime time) {
      // The add is queued to the UI thread, so it runs after AddData returns; points for tags with
      // no series are dropped.
      Device.BeginInvokeOnMainThread(() => {
        if(ChartDataSource.Any((s) => s.Tag == Tag)) {
          var graph = ChartDataSource.FirstOrDefault(s => s.Tag == Tag);
          graph.AddSensorData(time, data);
        }
      });
    }

    public void AddChannel(int Tag, int groupId, string title, bool isYAxisVisible = false) {
      if(!ChartDataSource.Any(s => s.Tag == Tag.ToString())) {
        var lastVisibleYAxis = ChartDataSource.LastOrDefault(c => c.IsYAxisVisible);
        // The new series goes on the opposite side only when the last series with a visible Y axis
        // is not opposite. For example, if that series is on the normal side, the new one is
        // opposite; if it is opposite, or none exists, the new one is not.
        bool oppositePosition = (lastVisibleYAxis != null && (lastVisibleYAxis.OppositePosition == false)) ? true : false;
        
        ChartDataSource.Add(new ChartData() {
          Tag = Tag.ToString(),
          GroupId = groupId,
          ChartDataPoint = new CircularObservableCollection<HOBOChartDataPoint>(range),
          Visible = true,
          Title = title,
          Color = TelnotroConstants.GetColor(Tag),
          IsYAxisVisible = isYAxisVisible,
          Units = title,
          OppositePosition = oppositePosition
        });
      } else {
        // For a known tag, title and units are replaced, and both Visible and IsYAxisVisible take
        // isYAxisVisible, so calling again with the default false hides the series; color and side
        // stay as they were.
        ChartData data = ChartDataSource.FirstOrDefault((s) => s.Tag == Tag.ToString());
        data.Title = title;
        data.Units = title;
        data.Visible = isYAxisVisible;
        data.IsYAxisVisible = isYAxisVisible;
      }
    }
    #endregion
  }
}
