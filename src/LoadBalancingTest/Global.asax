<%@ Application Inherits="LoadBalancingTest.Global" %>
