/*
 * Renders each NLog event as one JSON object holding timestamp, level, logger name, any non-blank
 * message, any exception and the event's string-keyed properties. An event is confidential unless
 * it carries a string SecurityClassification other than confidential. For confidential events,
 * context entries with scrubbed names are masked and serialization uses the scrubbing contract
 * resolver. Exceptions become nested descriptions whose stack traces are flattened to one line,
 * with compiler-generated async and lambda names rewritten as the source type and method.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Syvetix.Extensions;
using Newtonsoft.Json;
using NLog;
using NLog.LayoutRenderers;

namespace Syvetix.Online.Logging
{
	[LayoutRenderer("gs-json")]
	public class JsonLayoutRenderer : LayoutRenderer
	{
		public class ExceptionDescription
		{
			public ExceptionDescription(Exception ex) : this(ex, 0)
			{
			}

			/// <summary>
			/// Follows at most three inner exceptions. Depth 0 builds depth 1, and so on up to
			/// depth 3, which stops, so a chain of five exceptions yields four descriptions.
			/// </summary>
			public ExceptionDescription(Exception ex, int depth)
			{
				Type = ex.GetType()
						 .Name;
				Message = ex.Message;
				StackTrace = RenderStackTrace(ex);
				if (ex.InnerException != null && depth < 3)
					Inner = new ExceptionDescription(ex.InnerException, depth + 1);
			}

			public string Type { get; }
			public string Message { get; }
			public string StackTrace { get; }
			public ExceptionDescription Inner { get; }

			/// <summary>
			/// Joins frames as Type.Method():Line separated by " at " and drops TaskAwaiter frames.
			/// The line is 0 when no symbol file supplies one.
			/// </summary>
			private string RenderStackTrace(Exception ex)
			{
				var stackFrames = new StackTrace(ex, true).GetFrames() ?? new StackFrame[0];
				var stackTrace = new StringBuilder();

				var firstLoop = true;
				foreach (var frame in stackFrames)
				{
					var sf = new Frame(frame);
					if (sf.TypeName.ContainsIgnoreCase("CompilerServices.TaskAwaiter"))
						continue;
					sf.Demangle();
					if (!firstLoop)
						stackTrace.Append(" at ");
					stackTrace.Append($"{sf.TypeName}.{sf.MethodName}():{sf.LineNumber}");
					firstLoop = false;
				}

				return stackTrace.ToString();
			}

			private class Frame
			{
				public Frame(StackFrame frame)
				{
					var methodBase = frame.GetMethod();
					TypeName = methodBase.DeclaringType?.FullName ?? "notype";
					MethodName = methodBase.Name;
					LineNumber = frame.GetFileLineNumber();
				}

				public string TypeName { get; private set; }
				public string MethodName { get; private set; }
				public int LineNumber { get; }

				public void Demangle()
				{
					DemangleAsyncName();
					DemangleAnonymousName();
				}

				/// <summary>
				/// A type name that is wholly like &lt;Save&gt;b__0 is reduced to Save, while names
				/// with any text before the &lt; are left as they are.
				/// </summary>
				private void DemangleAnonymousName()
				{
					if (TypeName == null)
						return;

					// Anonymous names are the < > surrounding the type name and the b__+ number.
					const string pattern = @"^<(\w*)>b__\w+$";
					var match = Regex.Match(TypeName, pattern);
					if (match.Success && match.Groups.Count == 2)
						TypeName = match.Groups[1].Value;
				}

				/// <summary>
				/// Example: MoveNext on Shop.Cart+&lt;Save&gt;d__4 becomes type Shop.Cart and
				/// method Save. This runs before the anonymous-name pass, which then sees the
				/// already shortened type name.
				/// </summary>
				private void DemangleAsyncName()
				{
					if (TypeName == null || MethodName != "MoveNext")
						return;

					// MoveNext's type name is like Outer+<Method>d__##. We need the outer type and the method name.
					const string pattern = @"^(.*)\+<(\w*)>d__\d*$";
					var match = Regex.Match(TypeName, pattern);
					if (match.Success && match.Groups.Count == 3)
					{
						TypeName = match.Groups[1].Value;
						MethodName = match.Groups[2].Value;
					}
				}
			}
		}

		public JsonLayoutRenderer()
		{
			ConfidentialSettings = new JsonSerializerSettings
			{
				ContractResolver = new LogScrubberContractResolver()
			};
			OtherSettings = new JsonSerializerSettings();
		}

		private JsonSerializerSettings ConfidentialSettings { get; }
		private JsonSerializerSettings OtherSettings { get; }

		protected override void Append(StringBuilder builder, LogEventInfo logEvent)
		{
			const string classification = "SecurityClassification";
			const string confidential = "confidential";

			// A missing or non-string classification falls back to confidential, so masking stays
			// on unless an event opts out with a different string.
			var safeClassification = confidential;
			if (logEvent.Properties.TryGetValue(classification, out var encodedClassification))
				if (encodedClassification is string str)
					safeClassification = str;

			var jsonize = string.Equals(safeClassification, confidential, StringComparison.OrdinalIgnoreCase);

			var dict = new Dictionary <string, object>
			{
				{"Timestamp", logEvent.TimeStamp},
				{"Level", logEvent.Level.Name},
				{"LoggerName", logEvent.LoggerName}
			};


			if (!string.IsNullOrWhiteSpace(logEvent.Message))
				dict["Message"] = logEvent.Message;

			if (logEvent.Exception != null)
				dict["Exception"] = new ExceptionDescription(logEvent.Exception);

			// Only string keys are copied, and the classification key itself is not written to the
			// output.
			foreach (var kvp in logEvent.Properties)
				if (kvp.Key is string keyStr)
				{
					var value = kvp.Value;
					if (keyStr == classification)
					{
					}
					else if (keyStr == "Context")
					{
						// The resolver masks only object properties, not dictionary entries, so
						// context keys are matched against ScrubbedFields here, case-sensitively.
						var context = (Dictionary <string, object>) logEvent.Properties["Context"];
						// The mask goes into a copy, so the event's own context keeps its values
						// for any other target.
						var keys = context.ToDictionary(x => x.Key,
														x => x.Value);
						foreach (var ctxKey in context)
							if (jsonize && LogScrubberContractResolver.ScrubbedFields.Contains(ctxKey.Key))
								keys[ctxKey.Key] = "****";
						dict["Context"] = keys;
					}
					else
					{
						dict.Add(keyStr, value);
					}
				}

			// Confidential events use the scrubbing resolver, which masks Password and SSN
			// properties on any object in the serialized graph, such as a logged property value.
			var json = JsonConvert.SerializeObject(dict,
												   jsonize ? ConfidentialSettings : OtherSettings);
			builder.Append(json);
		}
	}
}
