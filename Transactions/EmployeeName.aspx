<%@ Page Language="C#" AutoEventWireup="true" CodeFile="EmployeeName.aspx.cs" Inherits="Transactions_EmployeeName" %>
