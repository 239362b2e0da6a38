/*
 * Sets a view's HeightRequest whenever GalraLio.AppMessenger delivers an orientation message,
 * using one value for landscape and one for portrait (350 and 500 by default). The constructor
 * subscribes the handler, and Dispose must be called to remove that subscription.
 */
using System;
using Xamarin.Forms;
using NordeTor.BL.Helpers;
using NordeTor.BL.Messages;

namespace NordeTor.UI.Utilities
{
    public class DeviceOrientationBehaviour : IDisposable
    {
        private readonly VisualElement _view;
        private readonly double _landScapeHeightRequest;
        private readonly double _potraitHeightRequest;

        public DeviceOrientationBehaviour(VisualElement view) : this(view, 350, 500)
        {

        }

        public DeviceOrientationBehaviour(VisualElement view, double landScapeHeightRequest, double potraitHeightRequest)
        {
            GalraLio.AppMessenger.Subscribe<OrientationChangeMessage>(OnOrientationChanged);
            _view = view;
            _landScapeHeightRequest = landScapeHeightRequest;
            _potraitHeightRequest = potraitHeightRequest;
        }

        private void OnOrientationChanged(OrientationChangeMessage obj)
        {
            // Until the first message arrives, the view keeps whatever height it already had.
            if (obj.IsLandScapeMode)
                _view.HeightRequest = _landScapeHeightRequest;
            else
                _view.HeightRequest = _potraitHeightRequest;
        }

        public void Dispose()
        {
            GalraLio.AppMessenger.Unsubscribe<OrientationChangeMessage>(OnOrientationChanged);
        }
    }
}
