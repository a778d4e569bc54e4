<%@ WebService Language="C#" Class="Dorvinor.vgoSSR.EnrollmentService.Enrollment" %>
