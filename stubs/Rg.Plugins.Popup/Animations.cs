// Stand-in for Rg.Plugins.Popup (not served): the popup animations, played with Forms view
// animations on the popup's content.
using System;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Animations.Base;
using Rg.Plugins.Popup.Enums;
using Rg.Plugins.Popup.Interfaces.Animations;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Interfaces.Animations
{
    public interface IPopupAnimation
    {
        Task Appearing(View content, PopupPage page);
        Task Disappearing(View content, PopupPage page);
    }
}

namespace Rg.Plugins.Popup.Enums
{
    public enum MoveAnimationOptions
    {
        Center,
        Left,
        Right,
        Top,
        Bottom
    }
}

namespace Rg.Plugins.Popup.Animations.Base
{
    public abstract class BaseAnimation : IPopupAnimation
    {
        public uint DurationIn { get; set; } = 200;
        public uint DurationOut { get; set; } = 200;
        public Easing EasingIn { get; set; } = Easing.Linear;
        public Easing EasingOut { get; set; } = Easing.Linear;

        public abstract Task Appearing(View content, PopupPage page);
        public abstract Task Disappearing(View content, PopupPage page);

        /// <summary>
        /// Runs a Forms animation, but never waits much longer than its length: a platform whose
        /// ticker does not run (or no platform at all) gets the end state set at once.
        /// </summary>
        protected static async Task Run(Func<Task> animation, uint length, Action endState)
        {
            try
            {
                var running = animation();
                if (await Task.WhenAny(running, Task.Delay((int)length + 250)) == running)
                    return;
            }
            catch (InvalidOperationException)
            {
                // Forms has no platform services yet, so it cannot animate.
            }
            endState();
        }
    }
}

namespace Rg.Plugins.Popup.Animations
{
    /// <summary>Slides the content in from one edge and out to another; fades the page background with it.</summary>
    public class MoveAnimation : BaseAnimation
    {
        public MoveAnimationOptions PositionIn { get; set; }
        public MoveAnimationOptions PositionOut { get; set; }
        public bool HasBackgroundAnimation { get; set; } = true;

        private Color _background;

        public override async Task Appearing(View content, PopupPage page)
        {
            if (content == null) return;
            _background = page.BackgroundColor;
            var (x, y) = Offset(PositionIn, content, page);
            content.TranslationX = x;
            content.TranslationY = y;
            var tasks = new[]
            {
                Run(() => content.TranslateTo(0, 0, DurationIn, EasingIn), DurationIn, () => { content.TranslationX = 0; content.TranslationY = 0; }),
                FadeBackground(page, 0, 1, DurationIn, EasingIn)
            };
            await Task.WhenAll(tasks);
        }

        public override async Task Disappearing(View content, PopupPage page)
        {
            if (content == null) return;
            var (x, y) = Offset(PositionOut, content, page);
            await Task.WhenAll(
                Run(() => content.TranslateTo(x, y, DurationOut, EasingOut), DurationOut, () => { content.TranslationX = x; content.TranslationY = y; }),
                FadeBackground(page, 1, 0, DurationOut, EasingOut));
            // A page shown again starts from its own place and colour.
            content.TranslationX = 0;
            content.TranslationY = 0;
            if (HasBackgroundAnimation) page.BackgroundColor = _background;
        }

        private Task FadeBackground(PopupPage page, double from, double to, uint length, Easing easing)
        {
            if (!HasBackgroundAnimation || _background.A <= 0) return Task.CompletedTask;
            var color = _background;
            var done = new TaskCompletionSource<bool>();
            return Run(() =>
            {
                new Animation(v => page.BackgroundColor = color.MultiplyAlpha(v), from, to, easing)
                    .Commit(page, "PopupBackground", 16, length, finished: (v, c) => done.TrySetResult(true));
                return done.Task;
            }, length, () => page.BackgroundColor = color.MultiplyAlpha(to));
        }

        /// <summary>Where the content stands off screen for the given edge.</summary>
        private static (double x, double y) Offset(MoveAnimationOptions option, View content, PopupPage page)
        {
            var width = page.Width > 0 ? page.Width : content.Width;
            var height = page.Height > 0 ? page.Height : content.Height;
            switch (option)
            {
                case MoveAnimationOptions.Top: return (0, -Math.Max(height, 0));
                case MoveAnimationOptions.Bottom: return (0, Math.Max(height, 0));
                case MoveAnimationOptions.Left: return (-Math.Max(width, 0), 0);
                case MoveAnimationOptions.Right: return (Math.Max(width, 0), 0);
                default: return (0, 0);
            }
        }
    }
}
