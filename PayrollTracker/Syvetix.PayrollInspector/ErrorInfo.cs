/*
 * Holds a product area, a title and optional details that describe one problem, and reports
 * whether it counts as an error.
 */
using System;

namespace Syvetix.PayrollInspector {
    public class ErrorInfo {
        public ErrorInfo() { // Allow for other Object Initializers
        }
        public ErrorInfo(string productArea, string title) {
            this.ProductArea = productArea;
            this.Title = title;
        }

        public ErrorInfo(string productArea, string title, string details) {
            this.ProductArea = productArea;
            this.Title = title;
            this.Details = details;
        }
        public string ProductArea { get; set; }
        public string Title { get; set; }
        public string Details { get; set; }
        /// <summary>
        /// Title and ProductArea never affect this: Details that are null, empty or only whitespace
        /// all give false.
        /// </summary>
        public bool HasError { get { return !string.IsNullOrWhiteSpace(this.Details); } }
    }
}
