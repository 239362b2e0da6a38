/*
 * Holds the logger's logging-state transition table and applies triggers to a current state.
 * StateTransitionsBuilder starts with empty transition lists for four waiting and logging states.
 * It fills them from the chosen start and stop options, and Build keeps only the states that got
 * at least one transition. LoggerStateMachine builds its table once in the constructor, starts in
 * Logging, and then moves CurrentState only through Triggered or ResetState. A trigger with no
 * matching entry leaves the state unchanged and reports didTransition as false.
 */
using System.Collections.Generic;
using System.Linq;
using static LorraVex.Common.Definitions;

namespace LorraVex.Devices.Connection
{
	public class StateTransitionsBuilder
	{
		/// <summary>
		/// Maps each source state to an ordered list of (trigger, target) pairs. When a trigger
		/// appears more than once for a state, the earliest entry wins in GetTransition.
		/// </summary>
		private Dictionary<LoggerLoggingState, List<(Trigger trigger, LoggerLoggingState newState)>> _transitions;

		private StateTransitionsBuilder()
		{
			_transitions = new Dictionary<LoggerLoggingState, List<(Trigger trigger, LoggerLoggingState newState)>>
			{
				{ LoggerLoggingState.AwaitingButtonStart,  new List<(Trigger, LoggerLoggingState)>() },
				{ LoggerLoggingState.Logging,              new List<(Trigger, LoggerLoggingState)>() },
				{ LoggerLoggingState.AwaitingButtonRestart,new List<(Trigger, LoggerLoggingState)>() },
				{ LoggerLoggingState.AwaitingDelayedStart, new List<(Trigger, LoggerLoggingState)>() },
			};
		}

		public static StateTransitionsBuilder GetBuilder()
		{
			return new StateTransitionsBuilder();
		}

		/// <summary>
		/// Adds start-related transitions. Now adds nothing. OnButtonPushDelay makes a two-step
		/// path: from AwaitingButtonStart, LoggerStartEv goes to AwaitingDelayedStart, and a second
		/// LoggerStartEv then goes to Logging. UserStartAction goes straight to Logging from either
		/// state.
		/// </summary>
		public StateTransitionsBuilder AddStatesForStartOptions(StartOptions startOptions)
		{
			switch (startOptions)
			{
				case StartOptions.Now:
					break;
				case StartOptions.NextLoggingInterval:
					_transitions[LoggerLoggingState.AwaitingDelayedStart].Add((Trigger.LoggerStartEv, LoggerLoggingState.Logging));
					break;
				case StartOptions.OnButtonPush:
					_transitions[LoggerLoggingState.AwaitingButtonStart].Add((Trigger.LoggerStartEv, LoggerLoggingState.Logging));
					_transitions[LoggerLoggingState.AwaitingButtonStart].Add((Trigger.UserStartAction, LoggerLoggingState.Logging));
					_transitions[LoggerLoggingState.AwaitingButtonStart].Add((Trigger.LoggerRestartEv, LoggerLoggingState.Logging));
					break;
				case StartOptions.AfterDelay:
					_transitions[LoggerLoggingState.AwaitingDelayedStart].Add((Trigger.LoggerStartEv, LoggerLoggingState.Logging));
					break;
				case StartOptions.OnButtonPushDelay:
					_transitions[LoggerLoggingState.AwaitingButtonStart].Add((Trigger.LoggerStartEv, LoggerLoggingState.AwaitingDelayedStart));
					_transitions[LoggerLoggingState.AwaitingDelayedStart].Add((Trigger.LoggerStartEv, LoggerLoggingState.Logging));
					_transitions[LoggerLoggingState.AwaitingDelayedStart].Add((Trigger.UserStartAction, LoggerLoggingState.Logging));
					_transitions[LoggerLoggingState.AwaitingButtonStart].Add((Trigger.UserStartAction, LoggerLoggingState.Logging));
					break;
				default:
					break;
			}
			return this;
		}

		/// <summary>
		/// Logging always gets stop transitions to Stopped, whatever the option, so Logging
		/// survives Build. Only AllowButtonRestart adds the pause and restart loop through
		/// AwaitingButtonRestart.
		/// </summary>
		public StateTransitionsBuilder AddStatesForStopOptions(StopButtonOptions stopButtonOptions)
		{
			_transitions[LoggerLoggingState.Logging].Add((Trigger.LoggerStopEv, LoggerLoggingState.Stopped));
			_transitions[LoggerLoggingState.Logging].Add((Trigger.UserStopAction, LoggerLoggingState.Stopped));
			switch (stopButtonOptions)
			{
				case StopButtonOptions.None:
					break;
				case StopButtonOptions.OnButtonPush:
					break;
				case StopButtonOptions.AllowButtonRestart:
					_transitions[LoggerLoggingState.Logging].Add((Trigger.LoggerPauseEv, LoggerLoggingState.AwaitingButtonRestart));
					_transitions[LoggerLoggingState.Logging].Add((Trigger.UserPauseAction, LoggerLoggingState.AwaitingButtonRestart));
					_transitions[LoggerLoggingState.AwaitingButtonRestart].Add((Trigger.LoggerRestartEv, LoggerLoggingState.Logging));
					_transitions[LoggerLoggingState.AwaitingButtonRestart].Add((Trigger.UserRestartAction, LoggerLoggingState.Logging));
					break;
				default:
					break;
			}
			return this;
		}

		/// <summary>
		/// Drops states with no transitions. The remaining lists are the builder's own list
		/// objects.
		/// </summary>
		public Dictionary<LoggerLoggingState, List<(Trigger trigger, LoggerLoggingState newState)>> Build()
		{
			return (from d in _transitions
					where d.Value.Any()
					select d).ToDictionary(k => k.Key,
													 v => v.Value);
		}
	}

	public class LoggerStateMachine
	{
		private Dictionary<LoggerLoggingState, List<(Trigger trigger, LoggerLoggingState newState)>> _transitions;

		private LorraVex.Logs.ILogger _logger => NorsaFen.Current.Logger;

		/// <summary>
		/// Starts in Logging regardless of the start options, so callers use ResetState to match
		/// the device's real state.
		/// </summary>
		public LoggerLoggingState CurrentState { get; set; } = LoggerLoggingState.Logging;

		public LoggerStateMachine(StartOptions startOptions, StopButtonOptions stopButtonOptions)
		{
			_transitions = StateTransitionsBuilder.GetBuilder()
						 .AddStatesForStartOptions(startOptions)
						 .AddStatesForStopOptions(stopButtonOptions)
						 .Build();
		}

		/// <summary>
		/// Sets the state directly, without checking it against the transition table.
		/// </summary>
		public void ResetState(LoggerLoggingState newState)
		{
			CurrentState = newState;
		}

		/// <summary>
		/// Always writes the returned state back. On a miss that is the unchanged CurrentState.
		/// </summary>
		public (bool didTransition, LoggerLoggingState state) Triggered(Trigger trigger)
		{
			(bool didTransition, LoggerLoggingState state) transition = GetTransition(trigger);
			CurrentState = transition.state;
			return transition;
		}

		/// <summary>
		/// Looks up transitions without changing CurrentState, so a caller can test a trigger
		/// first. For example, in AwaitingButtonStart with OnButtonPush, UserStartAction returns
		/// (true, Logging).
		/// </summary>
		public (bool didTransition, LoggerLoggingState state) GetTransition(Trigger trigger)
		{
			List<(Trigger trigger, LoggerLoggingState newState)> triggers = ValidTransitions(CurrentState);
			if (triggers.Any(t => t.trigger == trigger))
			{
				return (true, triggers.First(t => t.trigger == trigger).newState);
			}
			else
			{
				return (false, CurrentState);
			}
		}

		/// <summary>
		/// Renders every kept state with its transitions, indented by tabs, followed by the current
		/// state.
		/// </summary>
		public override string ToString()
		{
			string tstring = "{\n";
			foreach (LoggerLoggingState state in _transitions.Keys)
			{
				tstring += $"\t[{state}] => [\n";
				foreach ((Trigger trigger, LoggerLoggingState newState) in _transitions[state])
				{
					tstring += $"\t\t({trigger}, {newState}),\n";
				}
				tstring += "\t],\n";
			}
			tstring += "}\n CurrentState : " + CurrentState.ToString();
			return tstring;
		}

		/// <summary>
		/// States removed by Build, and Stopped, which never has entries, get a new empty list.
		/// Known states return the stored list itself, so changes to it alter the machine.
		/// </summary>
		public List<(Trigger trigger, LoggerLoggingState newState)> ValidTransitions(LoggerLoggingState forState)
		{
			if (_transitions.ContainsKey(forState))
			{
				return _transitions[forState];
			}
			else
			{
				return new List<(Trigger trigger, LoggerLoggingState newState)>();
			}
		}
	}
}
