using System.Collections.Generic;
using VSToolboxEx;
using Xunit;

namespace VSToolboxEx.Tests
{
    public class ToolboxOperationManagerTests
    {
        [Fact]
        public void ExecuteWithoutEnvironmentRaisesStartedThenCompleted()
        {
            var events = new List<string>();
            var manager = new ToolboxOperationManager();
            manager.Operations.Add(new ToolboxOperation(typeof(ToolboxOperation).Assembly.Location, "Tab"));
            manager.OperationStarted += (s, e) => events.Add("Started");
            manager.OperationProgressOccurred += (s, e) => events.Add("Progress");
            manager.OperationCompleted += (s, e) => events.Add("Completed");

            manager.Execute();
            manager.Dispose();

            Assert.Equal(new[] { "Started", "Completed" }, events);
        }
    }
}
