/*
 * Tests Service against the services table written through StandIn.Services, one service a line
 * with name, start type, state and an optional hung mark. The tests cover starting, stopping,
 * missing and hung services, and the Chinese text returned for each start type.
 */
using Xunit;

namespace sharingWin.Tests
{
    public class ServiceTests
    {
        [Fact]
        public void StartServiceStartsAStoppedServiceAndMakesItAutomatic()
        {
            // A stopped demand-start service must be running and automatic after StartService.
            StandIn.Services("LanmanServer demand stopped\n");
            string errMsg;
            Assert.True(Service.StartService("LanmanServer", out errMsg));
            Assert.True(Service.IsServiceStart("LanmanServer"));
            Assert.Equal("自动", Service.GetWindowsServiceStartType("LanmanServer"));
        }

        [Fact]
        public void StopServiceStopsARunningService()
        {
            StandIn.Services("Spooler auto running\n");
            string errMsg;
            Assert.True(Service.StopService("Spooler", out errMsg));
            Assert.False(Service.IsServiceStart("Spooler"));
        }

        [Fact]
        public void StartAndStopRefuseAMissingService()
        {
            StandIn.Services("Spooler auto running\n");
            string errMsg;
            Assert.False(Service.StartService("LanmanServer", out errMsg));
            // Start and stop give the same message for a service absent from the table.
            Assert.Equal("不存的服务 LanmanServer", errMsg);
            Assert.False(Service.StopService("LanmanServer", out errMsg));
            Assert.Equal("不存的服务 LanmanServer", errMsg);
        }

        /// <summary>
        /// A service that answers no start or stop: each gives up after its wait and fails.
        /// </summary>
        [Fact]
        public void StartAndStopFailOnAServiceThatHangs()
        {
            // Hung services keep their state, so each call waits, gives up and returns false with
            // a message.
            StandIn.Services("Spooler auto stopped hung\nLanmanServer auto running hung\n");
            string errMsg;
            Assert.False(Service.StartService("Spooler", out errMsg));
            Assert.NotEqual("", errMsg);
            Assert.False(Service.StopService("LanmanServer", out errMsg));
            Assert.NotEqual("", errMsg);
        }

        [Fact]
        public void GetWindowsServiceStartTypeReadsEachStartType()
        {
            // Boot and system start types read "未知", as does G, which is not in the table.
            StandIn.Services("A boot running\nB system running\nC auto running\nD delayed-auto running\nE demand stopped\nF disabled stopped\n");
            Assert.Equal("未知", Service.GetWindowsServiceStartType("A"));
            Assert.Equal("未知", Service.GetWindowsServiceStartType("B"));
            Assert.Equal("自动", Service.GetWindowsServiceStartType("C"));
            Assert.Equal("自动(延迟启动)", Service.GetWindowsServiceStartType("D"));
            Assert.Equal("手动", Service.GetWindowsServiceStartType("E"));
            Assert.Equal("禁用", Service.GetWindowsServiceStartType("F"));
            Assert.Equal("未知", Service.GetWindowsServiceStartType("G"));
        }

        [Fact]
        public void SetWindowsServiceStartTypeRefusesAnUnknownType()
        {
            StandIn.Services("Spooler demand stopped\n");
            // An unknown type returns false and leaves the start type at demand.
            Assert.False(Service.SetWindowsServiceStartType("Spooler", "sometimes"));
            Assert.Equal("手动", Service.GetWindowsServiceStartType("Spooler"));
        }
    }
}
